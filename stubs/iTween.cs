// Stand-in for iTween, a third-party tween asset: each tween is printed on its object; the motion itself
// is the renderer's, which is not rebuilt.
using System;
using UnityEngine;

public static class iTween
{
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Console.WriteLine("Tween ShakePosition: " + target.name);
	}

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		Console.WriteLine("Tween PunchScale: " + target.name);
	}
}
