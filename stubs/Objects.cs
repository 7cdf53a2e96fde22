// Stand-in for the Unity engine: scene objects, their components and scripts. Only the members that
// the game's scripts call, and those the example's host needs to build a scene and run it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// False for null and for a destroyed object, as the scripts' "if(component)" tests expect.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Clones the original's GameObject with its children and their components, places it and
		/// calls Awake on the clone's scripts. A Transform original gives the clone's Transform.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone();
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (MonoBehaviour script in clone.GetComponentsInChildren(typeof(MonoBehaviour)))
				script.Run("Awake");
			if (original is GameObject)
				return clone;
			return clone.transform;
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
			go.transform.parent = null;
			foreach (Component component in go.components)
				component.destroyed = true;
			go.destroyed = true;
			GameObject.all.Remove(go);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		public string tag = "Untagged";
		/// <summary>
		/// Host side: a prefab is an asset, outside the scene (Find, Update and triggers don't see
		/// it or its children) until it is instantiated.
		/// </summary>
		public bool isPrefab;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			all.Add(this);
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// Reads as active only when its parents are active too; a set changes this object alone.
		/// </summary>
		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public Rigidbody rigidbody { get { return Get<Rigidbody>(); } }

		/// <summary>
		/// Host side: the objects of the loaded scene, active or not, prefabs left out.
		/// </summary>
		public static GameObject[] sceneObjects
		{
			get { return all.Where(go => !go.InPrefab).ToArray(); }
		}

		bool InPrefab
		{
			get { return isPrefab || (transform.parent != null && transform.parent.gameObject.InPrefab); }
		}

		public static GameObject Find(string name)
		{
			return sceneObjects.FirstOrDefault(go => go.active && go.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal T Get<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Finds a component by its class name, null when the object has none.
		/// </summary>
		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public Component[] GetComponents(System.Type type)
		{
			return components.Where(type.IsInstanceOfType).ToArray();
		}

		public Component[] GetComponentsInChildren(System.Type type)
		{
			List<Component> found = GetComponents(type).ToList();
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		/// <summary>
		/// Calls the named method on every script of this object that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				script.Run(methodName);
		}

		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name);
			clone.tag = tag;
			clone.activeSelf = activeSelf;
			clone.transform.CopyPose(transform);
			foreach (Component component in components.Skip(1))
			{
				Component copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone().transform.SetParentLocal(clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.Get<Collider>(); } }
		public GUIText guiText { get { return gameObject.Get<GUIText>(); } }

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		public Component[] GetComponentsInChildren(System.Type type)
		{
			return gameObject.GetComponentsInChildren(type);
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		/// <summary>
		/// Host side: calls the script's method of that name, public or not, as the engine calls
		/// Awake, Start, Update and the trigger and collision messages; returns what it returns
		/// (a coroutine's IEnumerator), or null where the script has no such method.
		/// </summary>
		public object Run(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
