// Stand-in for UnityEngine.Resources and TextAsset: Load(name) reads Resources/<name>.csv next to
// the program as a TextAsset, or gives null when there is no such file.
using System;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".csv");
			if (!File.Exists(file)) return null;
			return new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}
}
