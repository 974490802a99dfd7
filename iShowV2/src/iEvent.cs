using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;

namespace iShow_V2
{
    /// <summary>
    /// A recorded run of mouse clicks: the screen points in order, with the pause before each.
    /// </summary>
    public class iEvent
    {
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;
        [DllImport("user32.dll", EntryPoint = "SetCursorPos")] public static extern bool SetCursorPos(int x, int y);
        [DllImport("user32.dll", EntryPoint = "mouse_event")] public static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);

        public List<Point> Points = new List<Point>();
        public List<int> Pauses = new List<int>();//毫秒

        public void Add(Point p, int pause)
        {
            Points.Add(p);
            Pauses.Add(pause);
        }

        // Moves the pointer to each point in turn and clicks the left button there.
        public void Perform()
        {
            for (int i = 0; i < Points.Count; i++)
            {
                Thread.Sleep(Pauses[i]);
                SetCursorPos(Points[i].X, Points[i].Y);
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            }
        }
    }
}
