// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine {

	public class MonoBehaviour {

		// The engine calls a behaviour's method by its name.
		public void SendMessage(string methodName)
		{
			// A missing method is silently skipped, unlike Unity, which logs an error for no
			// receiver.
			GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(this, null);
		}
	}

	public class GameObject {

		public bool activeSelf;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public static class PlayerPrefs {

		static Dictionary<string, int> ints = new();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.GetValueOrDefault(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug {

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI {

	public class Text {

		public string text;
	}
}
