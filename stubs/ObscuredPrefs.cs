// Stand-in for the Anti-Cheat Toolkit's ObscuredPrefs: plain values, nothing obscured, kept once saved in
// prefs.txt under Application.persistentDataPath, one "key=value" a line, and read back on the next run.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public static class ObscuredPrefs
	{
		static Dictionary<string, string> ms_values = null;
		static string ms_path = null;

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

		public static int GetInt(string _key, int _default)
		{
			string value;
			return values.TryGetValue(_key, out value) ? int.Parse(value) : _default;
		}
		public static void SetInt(string _key, int _value) { values[_key] = _value.ToString(); }
		public static bool GetBool(string _key, bool _default) { return 0 != GetInt(_key, _default ? 1 : 0); }
		public static void SetBool(string _key, bool _value) { SetInt(_key, _value ? 1 : 0); }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(ms_path, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}
}
