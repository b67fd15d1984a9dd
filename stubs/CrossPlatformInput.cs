// Replacement for the cross-platform input package's CrossPlatformInputManager: named virtual
// buttons and axes. The touch screen is a device, so the host presses, releases and sets them.
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly HashSet<string> down = new(), up = new();
        static readonly Dictionary<string, float> axes = new();

        public static bool GetButtonDown(string name) => down.Contains(name);
        public static bool GetButtonUp(string name) => up.Contains(name);
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;

        public static void SetButtonDown(string name) => down.Add(name);
        public static void SetButtonUp(string name) => up.Add(name);
        public static void SetAxis(string name, float value) => axes[name] = value;

        internal static void ResetEdges()
        {
            down.Clear();
            up.Clear();
        }
    }
}
