// Stand-in for the on-screen joystick package: its axes and buttons, set by the host's stick command.
using System.Collections.Generic;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttons = new HashSet<string>();

        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;
        public static bool GetButton(string name) => buttons.Contains(name);

        /// <summary>Holds the joystick at x, y; 0, 0 lets go.</summary>
        public static void SetAxes(float x, float y)
        {
            axes["Horizontal"] = x;
            axes["Vertical"] = y;
            CNAbstractController.touch1 = x != 0 || y != 0;
        }
    }
}
