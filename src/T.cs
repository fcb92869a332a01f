/*
 * A static BowOk flag; the next fruit to update bursts and clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class T : MonoBehaviour
{
	[NonSerialized]
	public static bool BowOk;
}
