// A small replacement for NGUI's NGUITools, written from the project's callers: making children
// (copies of prefabs or empty objects) under a parent, adding widgets and their colliders, finding
// components up the tree, widget depths, destroying objects. Sounds are not played.
using UnityEngine;

public static class NGUITools
{
	// A new empty child of parent, at its origin and on its layer.
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject("GameObject");
		Attach(parent, go);
		return go;
	}

	// A copy of prefab made a child of parent, at its origin, unrotated, at scale one and on its
	// layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		Attach(parent, go);
		return go;
	}

	// The project's variant of AddChild used to open a screen prefab: the same placement.
	public static GameObject AddChild_Test(GameObject parent, GameObject prefab)
	{
		return AddChild(parent, prefab);
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (go == null || parent == null)
			return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	// A new child of go holding a widget of type T, drawn above the widgets already below go.
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		int depth = CalculateNextDepth(go);
		GameObject child = AddChild(go);
		child.name = typeof(T).Name;
		T widget = child.AddComponent<T>();
		widget.depth = depth;
		child.transform.localScale = new Vector3(100f, 100f, 1f);
		return widget;
	}

	// One more than the highest depth of the widgets below go (0 when there are none).
	public static int CalculateNextDepth(GameObject go)
	{
		int depth = -1;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
		{
			if (w.depth > depth)
				depth = w.depth;
		}
		return depth + 1;
	}

	// Gives go a box collider (or resizes the one it has) covering its widgets.
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		if (go == null)
			return null;
		Collider col = go.GetComponent<Collider>();
		BoxCollider box = col as BoxCollider;
		if (box == null)
		{
			if (col != null)
				Object.DestroyImmediate(col);
			box = go.AddComponent<BoxCollider>();
		}

		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
		box.center = b.center;
		Vector3 size = b.size;
		box.size = new Vector3(size.x, size.y, 0f);
		return box;
	}

	// The first component of type T on go or on one of its parents.
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null)
			return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.gameObject.GetComponent<T>();
			if (comp != null)
				return comp;
		}
		return null;
	}

	// Destroys obj at the end of the frame; a game object leaves its parent at once, so that it no
	// longer counts among the parent's children.
	public static void Destroy(Object obj)
	{
		if (obj == null)
			return;
		GameObject go = obj as GameObject;
		if (go != null)
			go.transform.parent = null;
		Object.Destroy(obj);
	}

	// Sounds are not played.
	public static void PlaySound(AudioClip clip, float volume)
	{
	}
}
