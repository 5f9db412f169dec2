// Stand-in for the Unity engine (UnityEngine): the player's statics, level loading and the clock.
// It is no built player, so it has no bundle identifier.
using System;
using System.IO;

namespace UnityEngine {
	public class Application {
		public static int loadedLevel = 0;
		public static String loadedLevelName = "";
		public static String persistentDataPath = Directory.GetCurrentDirectory();
		public static String bundleIdentifier = "";

		/// <summary>
		/// Empties the scene and records the level's name.
		/// </summary>
		public static void LoadLevel(String levelName) {
			GameObject.scene.Clear();
			loadedLevelName = levelName;
		}

		public static AsyncOperation LoadLevelAsync(String levelName) {
			return new AsyncOperation(levelName);
		}
	}

	/// <summary>
	/// A level loaded in the background: loaded at once, it waits at 0.9 until activation is allowed.
	/// </summary>
	public class AsyncOperation {
		String levelName;
		bool activation = true;
		public bool isDone { get; private set; }

		public AsyncOperation(String levelName) {
			this.levelName = levelName;
		}

		public float progress {
			get { return isDone ? 1.0f : 0.9f; }
		}

		public bool allowSceneActivation {
			get { return activation; }
			set {
				activation = value;
				if(value && !isDone) {
					Application.LoadLevel(levelName);
					isDone = true;
				}
			}
		}
	}

	public class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class Time {
		/// <summary>
		/// Game time in seconds; the host moves it on.
		/// </summary>
		public static float time = 0;
	}

	public class Screen {
		public static int sleepTimeout;
	}

	public class SleepTimeout {
		public const int NeverSleep = -1;
	}
}
