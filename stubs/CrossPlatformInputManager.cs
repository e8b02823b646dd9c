// Stand-in for the sample assets' CrossPlatformInputManager: the axes of the on-screen controls.
using System.Collections.Generic;

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name)
        {
            return axes.GetValueOrDefault(name);
        }
    }
}
