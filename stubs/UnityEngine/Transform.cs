// Stand-in for the Unity engine (UnityEngine): position, rotation and the parent-child tree, with
// the value types the game uses. No maths is done on them.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		Transform parentT;
		List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentT; }
			set {
				if(parentT != null) {
					parentT.children.Remove(this);
				}
				parentT = value;
				if(value != null) {
					value.children.Add(this);
				}
			}
		}

		public Transform FindChild(String childName) {
			return children.Find(t => t.gameObject.name == childName);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}
}
