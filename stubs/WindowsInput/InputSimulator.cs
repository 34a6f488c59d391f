// Stand-in for the InputSimulator package (namespace WindowsInput), not served here. There is no
// Windows keyboard device on this machine, so a keystroke does nothing.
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
            public IKeyboardSimulator ModifiedKeyStroke(VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode) => this;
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
