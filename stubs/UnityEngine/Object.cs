// Stand-in for UnityEngine.Object: names, Instantiate, Destroy and Unity's rule that a destroyed
// object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object other) { return this == other as Object; }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Clones the whole hierarchy with its components' serialized fields (public or
		/// [SerializeField]); references into the original hierarchy point at their clones. The
		/// clone is named "X(Clone)", keeps activeSelf and has no parent.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be cloned in this stub: passing a component throws
			// InvalidCastException, unlike Unity, which clones the component's whole object and
			// returns the copy of that component.
			var source = (GameObject)(Object)original;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Clone(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c)
					CopyFields(c, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Refresh();
			return (T)(Object)copy;
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, source.transform.GetType()) { tag = source.tag, layer = source.layer };
			copy.active = false;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
				if (!(c is Transform))
					map[c] = copy.Attach(c.GetType());
			foreach (Transform child in source.transform)
				Clone(child.gameObject, map).transform.SetParent(copy.transform);
			copy.active = source.active;
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			// Any public or [SerializeField] field is copied whatever its type, and only arrays
			// and generic lists are copied deeply. Unity instead skips types it cannot serialize
			// and gives the clone its own copies of [Serializable] class values.
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object clone) ? clone : value;
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		/// <summary>Done at the end of the frame, or t seconds later.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.doomed.Add((obj, Engine.time + t));
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.Live().OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// No OnDisable or OnDestroy is called on the behaviours here, unlike Unity, which sends
		/// both when an object is destroyed.
		/// </summary>
		internal static void Remove(Object obj)
		{
			if (obj == null)
				return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform)
					Remove(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.transform.Detach();
				Engine.objects.Remove(go);
			}
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
			obj.destroyed = true;
		}
	}
}
