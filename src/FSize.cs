/*
 * Shows "Level" followed by Level1.level as the label of a centred button. The layout uses an
 * 800x480 reference space scaled to the screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FSize : MonoBehaviour
{
	public Vector2 Button1Pos;

	public Vector2 Button1Size;

	public GUISkin StartSkin;

	private float baseW;

	private float baseH;

	private Vector2 scale;

	public FSize()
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
		// The scale is computed once, in Awake. At 1024x600 it is (1.28, 1.25), and a later change
		// of resolution is not picked up.
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		GUI.skin = StartSkin;
		// The label is joined with no space, so level 3 reads Level3. Pressing the button does
		// nothing.
		if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2f, Button1Pos.y - Button1Size.y / 2f, Button1Size.x, Button1Size.y), RuntimeServices.op_Addition("Level", Level1.level)))
		{
		}
	}

	public virtual void Main()
	{
	}
}
