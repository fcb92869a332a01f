using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CounDownGui : MonoBehaviour
{
	public Vector2 Button1Pos;

	public Vector2 Button1Size;

	public GUISkin StartSkin;

	private float baseW;

	private float baseH;

	private Vector2 scale;

	public CounDownGui()
	{
		Button1Pos = new Vector2(0.5f, 0.5f);
		Button1Size = new Vector2(0.5f, 0.5f);
		baseW = 800f;
		baseH = 480f;
	}

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Scaling is about the top-left corner, so Button1Pos and Button1Size are in reference
		// pixels. On a 1600x960 screen the scale is (2, 2).
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		GUI.skin = StartSkin;
		// The rect is centred on Button1Pos. Clicking the button has no effect.
		if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), RuntimeServices.op_Addition(string.Empty, CounDown.Clock)))
		{
		}
	}

	public virtual void Main()
	{
	}
}
