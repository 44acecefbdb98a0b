// Stand-in for Unity's Inspector: fills a script's unset public fields as a scene file would have them set.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Inspector
{
	/// <summary>Each unset public field of these scripts gets: the script of its type on the same object or else in the scene,
	/// else a child object named as the field (with the component the field wants), or a blank asset.
	/// Arrays that have a size get each empty entry filled the same way, named field_index.</summary>
	public static void Wire (params Component[] scripts) {
		foreach (Component c in scripts)
			foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (f.DeclaringType.Assembly == typeof (GameObject).Assembly || f.IsDefined (typeof (HideInInspector))) continue;
				if (f.FieldType.IsArray && f.GetValue (c) is Array a && typeof (UnityEngine.Object).IsAssignableFrom (f.FieldType.GetElementType ())) {
					for (int i = 0; i < a.Length; i++)
						if (a.GetValue (i) == null) a.SetValue (Make (f.FieldType.GetElementType (), f.Name + "_" + i, c.gameObject, false), i);
				} else if (typeof (UnityEngine.Object).IsAssignableFrom (f.FieldType) && (UnityEngine.Object)f.GetValue (c) == null)
					f.SetValue (c, Make (f.FieldType, f.Name, c.gameObject, true));
			}
	}

	static UnityEngine.Object Make (Type t, string name, GameObject parent, bool shared) {
		if (shared && typeof (MonoBehaviour).IsAssignableFrom (t) && !typeof (UIWidget).IsAssignableFrom (t)) {
			Component found = parent.GetComponent (t) ?? Host.Objects.SelectMany (g => g.GetComponents<Component> ()).FirstOrDefault (x => x.GetType () == t);
			if (found != null) return found;
		}
		if (t == typeof (GameObject)) return Child (name, parent);
		if (t == typeof (Transform)) return Child (name, parent).transform;
		if (typeof (Component).IsAssignableFrom (t)) return Child (name, parent).AddComponent (t);
		UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance (t);
		o.name = name;
		return o;
	}

	// A child of a prefab is part of the prefab: out of the scene until the prefab is instantiated.
	static GameObject Child (string name, GameObject parent) {
		if (Host.Objects.Contains (parent)) return Scenes.Obj (name, parent);
		GameObject g = Host.Prefab (name);
		g.transform.parent = parent.transform;
		return g;
	}
}
