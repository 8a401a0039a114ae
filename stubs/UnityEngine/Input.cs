// Stand-in for Unity's input, screen, time, application and debug classes. The host sets the
// screen size, the data path and the touches; Application's calls go to the player loop.
namespace UnityEngine
{
	public enum TouchPhase { Began }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static Touch? touch;
		static KeyCode pressed;

		// A touch at a pixel from the bottom left, in the Began phase for the frame it comes in.
		internal static void Tap(Vector2 position) { touch = new Touch { position = position, phase = TouchPhase.Began }; }
		internal static void Press(KeyCode key) { pressed = key; }
		internal static void Clear() { touch = null; pressed = KeyCode.None; }
		internal static Vector2? TapPosition { get { return touch?.position; } }

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		public static Touch GetTouch(int index) { return touch.Value; }
		public static Vector3 mousePosition { get { return touch.HasValue ? touch.Value.position : Vector2.zero; } }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == pressed; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
		public static int sleepTimeout { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get { return Player.Step; } }
	}

	public static class Application
	{
		public static string persistentDataPath { get; set; } = ".";
		public static string loadedLevelName { get { return Player.SceneName; } }
		public static int loadedLevel { get { return Player.SceneIndex; } }
		public static int levelCount { get { return Player.Scenes.Count; } }

		// The load happens at the end of the frame.
		public static void LoadLevel(int index) { Player.pendingLoad = index; }
		public static void LoadLevel(string name) { Player.pendingLoad = Player.Scenes.IndexOf(name); }
		public static void OpenURL(string url) { Player.Print("open " + url); }
		public static void Quit() { Player.Print("quit"); Player.HasQuit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Print("log " + message); }
		public static void LogError(object message) { Player.Print("log error " + message); }
	}
}
