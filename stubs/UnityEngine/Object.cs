// Stand-in for the Unity engine (UnityEngine): a plain scene of GameObjects in memory that the game's
// scripts run in. It renders, simulates and plays nothing.
using System;

namespace UnityEngine {
	public class Object {
		public String name;

		/// <summary>
		/// Takes the GameObject (or the component's GameObject) out of the scene at once and sends it
		/// OnDestroy; the delay is not waited for.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = obj is Component ? ((Component)obj).gameObject : (GameObject)obj;
			GameObject.scene.Remove(go);
			go.SendMessage("OnDestroy");
		}

		public static void Destroy(Object obj, float t) {
			Destroy(obj);
		}

		public static Object Instantiate(Object original) {
			GameObject go = (GameObject)original;
			GameObject copy = new GameObject(go.name + "(Clone)");
			copy.tag = go.tag;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Runs the routine to its first yield; nothing resumes it.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine) {
			routine.MoveNext();
		}
	}
}
