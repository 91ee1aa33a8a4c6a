// The start's scenes: no .unity or prefab files, the objects that the scripts look up are made here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		public static void Build(string name)
		{
			HashSet<GameObject> before = new HashSet<GameObject>(Engine.Objects);
			prefabs.Clear();
			Make("Main Camera", null, typeof(Camera)).tag = "MainCamera";
			switch (name)
			{
				case "Logo": Logo(); break;
				case "Login": Make("LJ_Login", null, typeof(LJ_Login)); break;
			}
			Fill(before);
		}

		static void Logo()
		{
			GameObject music = Make("LJ_Music_All", null, typeof(LJ_Music_All));
			LJ_Music_All music_CS = music.GetComponent<LJ_Music_All>();
			music_CS.LJ_BGM_CS = Make("LJ_BGM", music.transform, typeof(LJ_BGM), typeof(AudioSource)).GetComponent<LJ_BGM>();
			music_CS.LJ_BGM_CS.LJ_Music_All_CS = music_CS;
			music_CS.LJ_Sound_CS = Make("LJ_Sound", music.transform, typeof(LJ_Sound), typeof(AudioSource)).GetComponent<LJ_Sound>();
			music_CS.LJ_Sound_CS.LJ_Music_All_CS = music_CS;
			music_CS.LJ_Sound_CS.LJ_Sound_AC = Enum.GetNames(typeof(Sound_Enum)).Select(n => new AudioClip { name = n }).ToArray();
			Make("LJ_Logo", null, typeof(LJ_Logo));
		}

		/// <summary>A new object with these components, under the parent if one is given.</summary>
		public static GameObject Make(string name, Transform parent, params Type[] components)
		{
			GameObject go = new GameObject(name);
			if (parent != null) { go.transform.parent = parent; }
			foreach (Type t in components) { go.AddComponent(t); }
			return go;
		}

		/// <summary>
		/// The one generic step for inspector references that no rule sets: a null public field of a
		/// component type gets that component from the object's own hierarchy, else from the scene; a
		/// null GameObject field, or one of an engine component type that nothing provides, gets a new
		/// child named after the field; a null array of such a type or of Texture gets ten elements.
		/// </summary>
		static void Fill(HashSet<GameObject> before)
		{
			foreach (GameObject go in Engine.Objects.Where(g => !before.Contains(g)).Concat(prefabs.SelectMany(Tree)).ToArray())
			{
				foreach (Component c in go_components(go))
				{
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						if ((f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && !f.IsInitOnly && f.GetValue(c) == null)
						{
							f.SetValue(c, Provide(go, f.FieldType, f.Name));
						}
					}
				}
			}
		}

		static readonly List<GameObject> prefabs = new List<GameObject>();

		static IEnumerable<Component> go_components(GameObject go)
		{
			return Engine.Components(go).Where(c => c.GetType().Assembly != typeof(Engine).Assembly);
		}

		static object Provide(GameObject go, Type type, string name)
		{
			bool engineType = type.Assembly == typeof(Engine).Assembly;
			if (type.IsArray)
			{
				Type element = type.GetElementType();
				if (element == typeof(Texture))
				{
					return Enumerable.Range(0, 10).Select(i => (Texture)new Texture2D { name = name + "_" + i }).ToArray();
				}
				if (element != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(element) && element.Assembly == typeof(Engine).Assembly))
				{
					return null;
				}
				Array array = Array.CreateInstance(element, 10);
				for (int i = 0; i < 10; i++) { array.SetValue(Provide(go, element, name + "_" + i, true), i); }
				return array;
			}
			return Provide(go, type, name, false);
		}

		static object Provide(GameObject go, Type type, string name, bool fresh)
		{
			if (type == typeof(GameObject)) { return Make(name, go.transform); }
			if (!typeof(Component).IsAssignableFrom(type)) { return null; }
			if (!fresh)
			{
				Component found = Tree(go).Concat(Tree(Engine.Root(go))).Select(g => g.GetComponent(type)).FirstOrDefault(x => x != null)
					?? Engine.Objects.Select(g => g.GetComponent(type)).FirstOrDefault(x => x != null);
				if (found != null) { return found; }
			}
			return type.Assembly == typeof(Engine).Assembly && !type.IsAbstract ? Make(name, go.transform, type).GetComponent(type) : null;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in Engine.Children(go.transform)) { foreach (GameObject g in Tree(child.gameObject)) { yield return g; } }
		}
	}
}
