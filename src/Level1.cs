/*
 * A static level number; the HUD label shows 3 as Level3.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{
	[NonSerialized]
	public static int level;
}
