// Stand-in for the InputSimulator package (namespace WindowsInput), which no registry here serves. On Windows a
// keystroke goes through the system's keyboard input call (user32 keybd_event); elsewhere there is no Windows
// keyboard device, so it does nothing.
using System;
using System.Runtime.InteropServices;
using WindowsInput.Native;

namespace WindowsInput
{
    public interface IKeyboardSimulator
    {
        IKeyboardSimulator ModifiedKeyStroke(VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode);
    }

    public class InputSimulator
    {
        public IKeyboardSimulator Keyboard { get; } = new KeyboardSimulator();

        private class KeyboardSimulator : IKeyboardSimulator
        {
            private const uint KEYEVENTF_KEYUP = 0x0002;

            [DllImport("user32.dll")]
            private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

            public IKeyboardSimulator ModifiedKeyStroke(VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode)
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) return this;
                keybd_event((byte)modifierKeyCode, 0, 0, UIntPtr.Zero);
                keybd_event((byte)keyCode, 0, 0, UIntPtr.Zero);
                keybd_event((byte)keyCode, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
                keybd_event((byte)modifierKeyCode, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
                return this;
            }
        }
    }
}

namespace WindowsInput.Native
{
    /// <summary>Windows virtual-key codes.</summary>
    public enum VirtualKeyCode
    {
        LWIN = 0x5B,
        OEM_PERIOD = 0xBE
    }
}
