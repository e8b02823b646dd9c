// Stand-in for the sample assets' CrossPlatformInputManager: the virtual axes that on-screen controls set.
using System.Collections.Generic;

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        public static float GetAxis(string name)
        {
            return axes.GetValueOrDefault(name);
        }
    }
}
