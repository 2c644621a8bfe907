// A small replacement for NGUI's NGUIMath, written from the project's callers: the box that the
// widgets below a transform take up, in that transform's space, and the spring step used by the
// panels and positions that spring to a target.
using UnityEngine;

public static class NGUIMath
{
	// The box of every active widget below (and on) t, in t's space.
	public static Bounds CalculateRelativeWidgetBounds(Transform t)
	{
		return CalculateRelativeWidgetBounds(t, t);
	}

	// The box of every active widget below (and on) content, in root's space.
	internal static Bounds CalculateRelativeWidgetBounds(Transform root, Transform content)
	{
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0)
			return new Bounds(Vector3.zero, Vector3.zero);

		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);

		foreach (UIWidget w in widgets)
		{
			Vector2 a;
			Vector2 b;
			w.GetLocalRect(out a, out b);
			Transform wt = w.cachedTransform;
			Encapsulate(root, wt.TransformPoint(new Vector3(a.x, a.y, 0f)), ref min, ref max);
			Encapsulate(root, wt.TransformPoint(new Vector3(a.x, b.y, 0f)), ref min, ref max);
			Encapsulate(root, wt.TransformPoint(new Vector3(b.x, a.y, 0f)), ref min, ref max);
			Encapsulate(root, wt.TransformPoint(new Vector3(b.x, b.y, 0f)), ref min, ref max);
		}

		Bounds bounds = new Bounds();
		bounds.center = (min + max) * 0.5f;
		bounds.size = max - min;
		return bounds;
	}

	static void Encapsulate(Transform root, Vector3 world, ref Vector3 min, ref Vector3 max)
	{
		Vector3 p = root.InverseTransformPoint(world);
		if (p.x < min.x) min.x = p.x;
		if (p.y < min.y) min.y = p.y;
		if (p.z < min.z) min.z = p.z;
		if (p.x > max.x) max.x = p.x;
		if (p.y > max.y) max.y = p.y;
		if (p.z > max.z) max.z = p.z;
	}

	// The share of the remaining distance a spring of that strength covers in deltaTime seconds.
	internal static float SpringFactor(float strength, float deltaTime)
	{
		if (deltaTime <= 0f)
			return 0f;
		float f = 1f - (float)System.Math.Exp(-strength * deltaTime);
		return f < 0f ? 0f : (f > 1f ? 1f : f);
	}

	internal static Vector3 Lerp(Vector3 from, Vector3 to, float factor)
	{
		return from + (to - from) * factor;
	}
}
