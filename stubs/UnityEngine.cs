// Stand-in for the Unity engine: only the types and members that src/ and the example call,
// enough to let the scripts run outside Unity. It draws nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public class Object
	{
		static readonly List<Object> marked = new List<Object>();

		public string name;

		/// <summary>
		/// Only marks the object, as the engine does: it goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			marked.Add(obj);
		}

		/// <summary>
		/// The engine's end of frame: marked objects go, and a GameObject leaves its parent's children.
		/// </summary>
		internal static void endOfFrame()
		{
			foreach (var obj in marked)
			{
				var go = obj as GameObject;
				if (go != null)
				{
					go.transform.SetParent(null);
				}
			}
			marked.Clear();
		}
	}

	public class Texture : Object
	{
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
		public string tooltip;
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class GameObject : Object
	{
		public GameObject()
		{
			transform = new Transform(this);
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// Creates the component on this object and calls its Awake, private or not, as the engine does.
		/// </summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T();
			component.gameObject = this;
			var awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (awake != null)
			{
				awake.Invoke(component, null);
			}
			return component;
		}
	}

	public class Transform
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parent;
		Vector3 angles;

		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal Transform(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; private set; }

		/// <summary>
		/// Set takes any angle; get reports each from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return new Vector3(wrap(angles.x), wrap(angles.y), wrap(angles.z)); }
			set { angles = value; }
		}

		public void SetParent(Transform newParent)
		{
			if (parent != null)
			{
				parent.children.Remove(this);
			}
			parent = newParent;
			if (parent != null)
			{
				parent.children.Add(this);
			}
		}

		public int GetChildCount()
		{
			return children.Count;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// Scales the point, turns it about z, then x, then y, and moves it by position.
		/// </summary>
		public Vector3 TransformPoint(Vector3 point)
		{
			float x = point.x * localScale.x, y = point.y * localScale.y, z = point.z * localScale.z;
			turn(ref x, ref y, angles.z);
			turn(ref y, ref z, angles.x);
			turn(ref z, ref x, angles.y);
			return new Vector3(x + position.x, y + position.y, z + position.z);
		}

		// Turns the pair (a, b) by the angle in degrees, a towards b.
		static void turn(ref float a, ref float b, float degrees)
		{
			double rad = degrees * Math.PI / 180, cos = Math.Cos(rad), sin = Math.Sin(rad);
			double na = a * cos - b * sin, nb = a * sin + b * cos;
			a = (float)na;
			b = (float)nb;
		}

		static float wrap(float degrees)
		{
			degrees %= 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}
	}
}
