// Stand-in for the Unity engine's object model (UnityEngine 4.x): Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A copy of the object with copies of its components and children, placed at position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.CloneTree(null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.destroyQueue.Add(obj);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool activeSelf = true;
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool active
		{
			get { return activeSelf; }
			set { activeSelf = value; }
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform)
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			// Unity's serializer gives each public style field a style and each style array an
			// empty array.
			foreach (FieldInfo field in componentType.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
				{
					field.SetValue(component, new GUIStyle());
				}
				else if (field.FieldType == typeof(GUIStyle[]) && field.GetValue(component) == null)
				{
					field.SetValue(component, new GUIStyle[0]);
				}
			}
			Attach(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private void Attach(Component component)
		{
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.behaviours.Add((MonoBehaviour)component);
			}
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Light light
		{
			get { return GetComponent<Light>(); }
		}

		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}

		/// <summary>
		/// Finds an active object by name.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				if (gameObject.name == name && gameObject.activeInHierarchy)
				{
					return gameObject;
				}
			}
			return null;
		}

		internal GameObject CloneTree(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.SetParent(parent, false);
			for (int i = 1; i < components.Count; i++)
			{
				Component component = components[i].Copy();
				component.gameObject = copy;
				copy.Attach(component);
			}
			foreach (Transform child in transform)
			{
				child.gameObject.CloneTree(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public Light light
		{
			get { return gameObject.light; }
		}

		public Camera camera
		{
			get { return gameObject.camera; }
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	/// <summary>
	/// Position is the parent's position plus localPosition; rotation and scale are not inherited.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		internal void SetParent(Transform newParent, bool keepWorldPosition)
		{
			Vector3 world = position;
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
			if (keepWorldPosition)
			{
				position = world;
			}
		}

		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
			{
				if (child.gameObject.name == name)
				{
					return child;
				}
			}
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0f)
			{
				rotation = Quaternion.LookRotation(direction);
			}
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Engine.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Resumes after the game time of a WaitForSeconds, or in the next frame for anything else.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		private readonly IEnumerator routine;
		private float resumeTime;
		private int lastFrame;
		internal bool finished;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Due
		{
			get { return !finished && lastFrame < Time.frameCount && Time.time >= resumeTime; }
		}

		internal void Step()
		{
			lastFrame = Time.frameCount;
			if (!routine.MoveNext())
			{
				finished = true;
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeTime = wait == null ? 0f : Time.time + wait.seconds;
		}
	}
}
