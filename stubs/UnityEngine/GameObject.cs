// Stand-in for the Unity engine (UnityEngine): a scene object holding components. A new GameObject
// is put into the scene, as in the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();

		public String tag = "Untagged";
		public Transform transform;
		List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(String name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component c in components) {
				if(c is T) {
					return (T)c;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name, public or not, on each component that has it; the value is
		/// handed to a method that takes one. Exceptions reach the caller as thrown.
		/// </summary>
		public void SendMessage(String methodName, object value = null) {
			foreach(Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null) {
					object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
					m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
				}
			}
		}

		public static GameObject FindGameObjectWithTag(String tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(String tag) {
			return scene.FindAll(go => go.active && go.tag == tag).ToArray();
		}
	}
}
