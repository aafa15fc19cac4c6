// Stand-in for the standard assets' cross-platform input (UnityStandardAssets.CrossPlatformInput):
// axis values that the host sets from the player's joystick.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            float v;
            return axes.TryGetValue(name, out v) ? v : 0;
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }
    }
}
