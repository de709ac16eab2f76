// Stand-in for Unity's PlayerPrefs, which is not here: the values are kept in the file PlayerPrefs.prefs in
// the working directory, a "key=value" a line, read at the first use; Save writes it.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.prefs";

		static readonly Dictionary<string, int> values = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]))
			: new Dictionary<string, int>();

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static int GetInt(string key) {
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void Save() {
			File.WriteAllLines(FileName, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}
}
