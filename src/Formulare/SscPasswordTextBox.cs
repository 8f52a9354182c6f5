/*
 * A password text box that masks its input with the system password character. It answers the
 * WM_GETTEXT, WM_GETTEXTLENGTH and EM_GETLINE messages with an empty result when they are sent
 * from another thread, while requests from the box's own thread still reach the base handler. Its
 * accessibility object likewise reports an empty Value.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    /// <summary>
    /// TextBox für Passwörter: Die .NET-Maskierung darf den Klartext in WM_GETTEXT nicht liefern.
    /// </summary>
    public class SscPasswordTextBox : TextBox
    {
        private const int WM_GETTEXT = 0x000D;
        private const int WM_GETTEXTLENGTH = 0x000E;
        private const int EM_GETLINE = 0x00C4;
        private const uint ISMEX_SEND = 1;

        [DllImport("user32.dll")]
        private static extern uint InSendMessageEx(IntPtr lpReserved);

        public SscPasswordTextBox()
        {
            UseSystemPasswordChar = true;
        }

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == WM_GETTEXT ||
                m.Msg == WM_GETTEXTLENGTH ||
                m.Msg == EM_GETLINE) &&
                IsSentFromOtherThread())
            {
                // When the caller passes both a nonzero buffer size and a buffer, a 16-bit zero is
                // written at the buffer's start, so the caller reads an empty string; the zero
                // result then reports zero characters.
                if (m.Msg == WM_GETTEXT && m.WParam != IntPtr.Zero && m.LParam != IntPtr.Zero)
                {
                    Marshal.WriteInt16(m.LParam, 0);
                }

                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        private static bool IsSentFromOtherThread()
        {
            // On Unix the check is skipped and every message goes to the base handler.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return false;
            // The ISMEX_SEND bit is set when the message being processed was sent by another
            // thread.
            return (InSendMessageEx(IntPtr.Zero) & ISMEX_SEND) != 0;
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new PasswordAccessibleObject(this);
        }

        private class PasswordAccessibleObject : ControlAccessibleObject
        {
            public PasswordAccessibleObject(SscPasswordTextBox owner) : base(owner)
            {
            }

            public override string Name
            {
                // Falls back to the localized password label when no AccessibleName is set.
                get => Owner.AccessibleName ?? Ausgabetexte.Password;
                set => Owner.AccessibleName = value;
            }

            public override string Value
            {
                // Accessibility clients always read an empty value, whatever the box contains.
                get => string.Empty;
                set => base.Value = value;
            }
        }

    }
}
