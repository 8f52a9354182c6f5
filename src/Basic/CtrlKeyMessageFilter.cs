using System;
using System.Windows.Forms;

namespace ObsaTra
{
    public sealed class CtrlKeyMessageFilter : IMessageFilter
    {
        private bool _isCtrlDown = false;

        // Windows Message Constants (standard system values)
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104; // For system keys (like Alt combinations)
        private const int WM_SYSKEYUP = 0x0105;

        // Standard Ctrl Key Codes
        private const int VK_CONTROL = 0x11;    // Either Ctrl
        private const int VK_LCONTROL = 0xA2;   // Left Ctrl
        private const int VK_RCONTROL = 0xA3;   // Right Ctrl

        // Event to notify external components about the Control state change
        public event EventHandler<bool> CtrlStateChanged;

        // The central method of the IMessageFilter interface
        public bool PreFilterMessage(ref Message m)
        {
            // Check for key press events
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                // For key messages, WParam holds the virtual key code. Ctrl usually arrives as
                // VK_CONTROL, and the left and right codes are checked as well.
                int keyCode = (int)m.WParam;
                if (keyCode == VK_CONTROL || keyCode == VK_LCONTROL || keyCode == VK_RCONTROL)
                {
                    SetState(true);
                }
            }
            // Check for key release events
            else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                int keyCode = (int)m.WParam;
                if (keyCode == VK_CONTROL || keyCode == VK_LCONTROL || keyCode == VK_RCONTROL)
                {
                    SetState(false);
                }
            }

            // Return FALSE so that other filters and the application continue processing the message.
            return false;
        }

        // Helper to ensure the event is only fired on an actual state change
        private void SetState(bool down)
        {
            // Repeated keydown messages from auto-repeat would raise the event again, so this
            // check keeps it to one event per press.
            if (_isCtrlDown != down)
            {
                _isCtrlDown = down;
                CtrlStateChanged?.Invoke(this, _isCtrlDown);
            }
        }
    }
}
