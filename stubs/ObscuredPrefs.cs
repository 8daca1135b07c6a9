// Stand-in for the Anti-Cheat Toolkit's ObscuredPrefs: nothing obscured; once saved the values are kept in
// prefs.txt under Application.persistentDataPath, a "key=value" a line, and read back on the next run.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		static Dictionary<string, string> ms_values;
		static string ms_path;

		static Dictionary<string, string> values
		{
			get {
				string path = Path.Combine(Application.persistentDataPath, "prefs.txt");
				if(path != ms_path){
					ms_path = path;
					ms_values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(kv => kv[0], kv => kv[1]) : new Dictionary<string, string>();
				}
				return ms_values;
			}
		}

		public static int GetInt(string _key, int _default) => values.TryGetValue(_key, out string value) ? int.Parse(value) : _default;
		public static void SetInt(string _key, int _value) { values[_key] = _value.ToString(); }
		public static bool GetBool(string _key, bool _default) => 0 != GetInt(_key, _default ? 1 : 0);
		public static void SetBool(string _key, bool _value) { SetInt(_key, _value ? 1 : 0); }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			string[] lines = values.Select(kv => kv.Key + "=" + kv.Value).ToArray();
			File.WriteAllLines(ms_path, lines);
		}
	}
}
