// Stand-in for the NGUI library's NGUITools, which is not here: the one member this code calls.
using UnityEngine;

static public class NGUITools
{
	/// <summary>
	/// A whole number from min to max, both included.
	/// </summary>
	static public int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}
