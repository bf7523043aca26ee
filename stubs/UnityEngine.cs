// Stand-in for the Unity engine, which no registry serves: only what src/Effects.cs and the
// example call, kept in memory.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3 {}

	public struct Quaternion {}

	public struct Color32
	{
		public byte r;
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		/// <summary>
		/// Position and rotation are ignored in this stub, unlike Unity, which places the clone
		/// there; the clone also gets no parent.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			foreach (Component component in original.components)
			{
				Component copy = (Component) component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}

		/// <summary>
		/// The object is removed at once in this stub, while Unity destroys it only at the end of
		/// the current frame.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			GameObject.scene.Remove(obj);
		}
	}

	public class MonoBehaviour : Component {}

	public class Transform
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Renderer : Component
	{
		public Material material = new();
	}

	public class Material
	{
		Dictionary<string, Color32> colors = new();

		public Color32 GetColor(string name)
		{
			return colors[name];
		}

		public void SetColor(string name, Color32 color)
		{
			colors[name] = color;
		}
	}

	public class GameObject
	{
		public static List<GameObject> scene = new();
		public string name;
		public string tag;
		public Transform transform = new();
		public bool activeSelf = true;
		internal List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.Find(obj => obj.tag == tag);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new();
		public GameObject currentSelectedGameObject;
	}
}
