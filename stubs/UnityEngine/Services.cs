// Stand-in for the Unity engine's services: PlayerPrefs, the log, the application and its scenes,
// the analytics service, sound, particles and sprites. What a device would show or play is printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	// Kept in a plain text file, one "key<TAB>i|s<TAB>value" line each, so that values survive a restart.
	// The file is the PLAYERPREFS_FILE environment variable, else PlayerPrefs.txt in the working directory.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, (char type, string value)> values = new Dictionary<string, (char, string)>();
		static string loadedPath;

		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, (char type, string value)> Load()
		{
			if (loadedPath != path)
			{
				loadedPath = path;
				values.Clear();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						string[] parts = line.Split('\t', 3);
						values[parts[0]] = (parts[1][0], parts[2]);
					}
				}
			}
			return values;
		}

		static void Set(string key, char type, string value)
		{
			Load()[key] = (type, value);
			var lines = new List<string>();
			foreach (var pair in values)
			{
				lines.Add(pair.Key + "\t" + pair.Value.type + "\t" + pair.Value.value);
			}
			File.WriteAllLines(path, lines);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Load().TryGetValue(key, out var saved) && saved.type == 'i' ? int.Parse(saved.value) : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Load().TryGetValue(key, out var saved) && saved.type == 's' ? saved.value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, 'i', value.ToString());
		}

		public static void SetString(string key, string value)
		{
			Set(key, 's', value);
		}

		public static void DeleteAll()
		{
			Load().Clear();
			File.Delete(path);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// Player settings, set by the host
		public static string identifier = "";
		public static string productName = "";
		// Set by Quit; the host's loop ends on it
		public static bool quitting;

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application quits");
			quitting = true;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			if (!AudioListener.pause)
			{
				Console.WriteLine("Sound plays: " + name);
			}
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Console.WriteLine("Particles play: " + name);
		}
	}

	// Art is a blank placeholder: a sprite is only its name
	public class Sprite
	{
		public string name;

		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		// The scene the host is asked to load next, or -1; the host builds it again from nothing
		public static int requestedScene = -1;

		public static Scene GetActiveScene()
		{
			return new Scene { buildIndex = 0 };
		}

		public static void LoadSceneAsync(int sceneBuildIndex)
		{
			requestedScene = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.Analytics
{
	// Stand-in for the analytics service: each event is printed with its level
	public static class AnalyticsEvent
	{
		public static void LevelStart(int levelIndex)
		{
			Console.WriteLine("Analytics: LevelStart " + levelIndex);
		}

		public static void LevelComplete(int levelIndex)
		{
			Console.WriteLine("Analytics: LevelComplete " + levelIndex);
		}

		public static void LevelFail(int levelIndex)
		{
			Console.WriteLine("Analytics: LevelFail " + levelIndex);
		}
	}
}
