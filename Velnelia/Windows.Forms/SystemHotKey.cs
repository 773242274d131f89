using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velnelia.Windows.Forms
{
    /// <summary>
    /// A global hotkey. Setting HotKey unregisters the old key and registers the new one with the
    /// system; a press anywhere raises HotKeyPressed while Enabled.
    /// </summary>
    public class SystemHotKey : Component
    {
        private const int WM_HOTKEY = 0x0312;
        private const int MOD_ALT = 0x1;
        private const int MOD_CONTROL = 0x2;
        private const int MOD_SHIFT = 0x4;

        private static int lastId;

        private readonly HotKeyWindow window;
        private readonly int id = ++lastId;
        private Keys hotKey = Keys.None;
        private bool registered;

        public event EventHandler HotKeyPressed;
        public event EventHandler HotKeyChanged;
        public event EventHandler<RegisterHotKeyFailedEventArgs> RegisterHotKeyFailed;

        public SystemHotKey(IContainer container)
        {
            container.Add(this);
            window = new HotKeyWindow(this);
        }

        public bool Enabled { get; set; } = true;

        public Keys HotKey
        {
            get { return hotKey; }
            set
            {
                Unregister();
                hotKey = value;
                Register();
                HotKeyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Register()
        {
            if (hotKey == Keys.None)
            {
                return;
            }

            var modifiers = 0;
            if ((hotKey & Keys.Alt) == Keys.Alt) modifiers |= MOD_ALT;
            if ((hotKey & Keys.Control) == Keys.Control) modifiers |= MOD_CONTROL;
            if ((hotKey & Keys.Shift) == Keys.Shift) modifiers |= MOD_SHIFT;

            registered = RegisterHotKey(window.Handle, id, modifiers, (int)(hotKey & Keys.KeyCode));
            if (!registered)
            {
                RegisterHotKeyFailed?.Invoke(this, new RegisterHotKeyFailedEventArgs(hotKey));
            }
        }

        private void Unregister()
        {
            if (registered)
            {
                UnregisterHotKey(window.Handle, id);
                registered = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Unregister();
            base.Dispose(disposing);
        }

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// The window that receives WM_HOTKEY for its owner.
        /// </summary>
        private class HotKeyWindow : NativeWindow
        {
            private readonly SystemHotKey owner;

            public HotKeyWindow(SystemHotKey owner)
            {
                this.owner = owner;
                CreateHandle(new CreateParams { Caption = "SystemHotKey" });
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_HOTKEY && (int)m.WParam == owner.id && owner.Enabled)
                {
                    owner.HotKeyPressed?.Invoke(owner, EventArgs.Empty);
                }
                base.WndProc(ref m);
            }
        }
    }

    public class RegisterHotKeyFailedEventArgs : EventArgs
    {
        public RegisterHotKeyFailedEventArgs(Keys failedKey)
        {
            FailedKey = failedKey;
        }

        public Keys FailedKey { get; }
    }
}
