/*
 * Registers system-wide hot keys and raises HotKeyPressed when one is pressed, through the single
 * shared Instance. The first Register call creates a hidden native window, and each registration
 * gets a new id bound to that window's handle. Windows posts WM_HOTKEY to that window, and its
 * WndProc splits the message's lParam and raises the owner's event. UnRegister releases every id
 * registered so far.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRARETRO
{
    /// <summary>
    /// Registers system-wide hot keys on a hidden window and raises HotKeyPressed when one is pressed.
    /// </summary>
    public class HotKeyHelper
    {
        public static HotKeyHelper Instance = new HotKeyHelper();

        public delegate void HotKeyPressedEventHandler(object sender, int Mod, int keyCode);
        public event HotKeyPressedEventHandler HotKeyPressed;

        const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        readonly List<int> ids = new List<int>();
        HotKeyWindow window;
        int nextId = 1;

        private HotKeyHelper() { }

        public void Register(int mod, int key)
        {
            if (window == null)
            {
                window = new HotKeyWindow(this);
                window.CreateHandle(new CreateParams());
            }

            // Ids keep counting up across UnRegister calls, so an id is never reused.
            int id = nextId++;
            // A failed registration throws with the Win32 error code and leaves ids unchanged.
            if (!RegisterHotKey(window.Handle, id, mod, key))
                throw new Exception("Hot key " + mod + "+" + key + " is not registered (error " + Marshal.GetLastWin32Error() + ")");
            ids.Add(id);
        }

        public void UnRegister()
        {
            foreach (int id in ids)
                UnregisterHotKey(window.Handle, id);
            ids.Clear();
        }

        class HotKeyWindow : NativeWindow
        {
            readonly HotKeyHelper owner;

            public HotKeyWindow(HotKeyHelper owner)
            {
                this.owner = owner;
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_HOTKEY && owner.HotKeyPressed != null)
                {
                    int lParam = m.LParam.ToInt32();
                    // For WM_HOTKEY, the low word of lParam holds the modifier flags and the high
                    // word holds the virtual-key code.
                    owner.HotKeyPressed(owner, lParam & 0xFFFF, (lParam >> 16) & 0xFFFF);
                }
                base.WndProc(ref m);
            }
        }
    }
}
