// Stand-in for the Unity engine, not the engine itself: the engine's static classes that the
// scripts call. Host keeps the clock, the keys held and the levels loaded.
namespace UnityEngine {
    public static class Time {
        internal static float scale = 1;
        public static float deltaTime => (float)(Host.FrameTime * scale);
        public static float time => (float)Host.clock;
        public static float timeScale { get => scale; set => Host.Switch(ref scale, value, "Time.timeScale"); }
    }

    public static class Input {
        public static bool GetKey (string name) => Host.held.Contains(name);
    }

    public static class Screen {
        internal static bool locked;
        public static int width => 1280;
        public static int height => 720;
        public static bool lockCursor { get => locked; set => Host.Switch(ref locked, value, "Screen.lockCursor"); }
    }

    public static class Cursor {
        internal static bool shown = true;
        public static bool visible { get => shown; set => Host.Switch(ref shown, value, "Cursor.visible"); }
    }

    public static class Application {
        public static void LoadLevel (int index) => Host.Load(index);
        public static void LoadLevel (string name) => Host.Load(name);

        /// <summary>Loads on the next frame; then the operation is done.</summary>
        public static AsyncOperation LoadLevelAsync (string name) {
            var load = new AsyncOperation();
            Host.loading.Add((name, load));
            return load;
        }

        public static void Quit () {
            Host.HasQuit = true;
            Host.Log($"quit");
        }
    }

    public static class Debug {
        public static void Log (object message) => Host.Log($"log: {message}");
    }

    public static class GUI {
        public static Color color = Color.white;
        public static void Label (Rect position, string text) => Host.Draw(text);
    }
}
