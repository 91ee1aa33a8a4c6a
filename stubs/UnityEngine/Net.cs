// Stand-in of the Unity engine (headless): WWW reads a file path or file:// address; any other
// address ends with an error (no network). WWWForm keeps its fields.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class WWW
	{
		public WWW(string url)
		{
			string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
			if ((url.StartsWith("file://") || !url.Contains("://")) && File.Exists(path))
			{
				texture = new Texture2D { name = Path.GetFileNameWithoutExtension(path) };
			}
			else { error = "no network: " + url; }
			isDone = true;
		}

		public bool isDone { get; }
		public string error { get; }
		public Texture2D texture { get; }
	}

	public class WWWForm
	{
		public readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}
}
