/*
 * A static StartCanGo flag; the host sets it as the start signal.
 */
using System;
using UnityEngine;

[Serializable]
public class GameStart2 : MonoBehaviour
{
	[NonSerialized]
	public static bool StartCanGo;
}
