// A small replacement for PreviewLabs PlayerPrefs: saved ints and floats, kept in memory, read once
// at first use from one text file in Application.persistentDataPath and written back by Flush.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PreviewLabs {
	public static class PlayerPrefs {
		const String fileName = "PlayerPrefs.txt";
		static Dictionary<String, object> values;

		static String FilePath() {
			return Path.Combine(UnityEngine.Application.persistentDataPath, fileName);
		}

		/// <summary>
		/// One line a value: key, type (i or f) and value, tab-separated.
		/// </summary>
		static Dictionary<String, object> Values() {
			if(values == null) {
				values = new Dictionary<String, object>();
				if(File.Exists(FilePath())) {
					foreach(String line in File.ReadAllLines(FilePath())) {
						String[] p = line.Split('\t');
						values[p[0]] = p[1] == "i" ? int.Parse(p[2], CultureInfo.InvariantCulture) : (object)float.Parse(p[2], CultureInfo.InvariantCulture);
					}
				}
			}
			return values;
		}

		public static int GetInt(String key, int defaultValue) {
			object v;
			return Values().TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(String key, int value) {
			Values()[key] = value;
		}

		public static float GetFloat(String key, float defaultValue) {
			object v;
			return Values().TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetFloat(String key, float value) {
			Values()[key] = value;
		}

		public static void Flush() {
			List<String> lines = new List<String>();
			foreach(KeyValuePair<String, object> kv in Values()) {
				String type = kv.Value is int ? "i" : "f";
				lines.Add(kv.Key + "\t" + type + "\t" + ((IFormattable)kv.Value).ToString(null, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(FilePath(), lines);
		}
	}
}
