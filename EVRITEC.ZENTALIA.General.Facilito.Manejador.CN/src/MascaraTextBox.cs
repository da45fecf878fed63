/*
 * Sets or clears the grey placeholder text of a Windows Forms TextBox by sending the Win32
 * EM_SETCUEBANNER message to its window handle. A wParam of 0 hides the placeholder while the box
 * has focus, and passing an empty string removes it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public static class MascaraTextBox
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        extern static int SendMessage(IntPtr hWnd, int msg, int wParam,
        [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        private const int EM_SETCUEBANNER = 0x1501;

        public static void SetCue(TextBox textBox, string cue)
        {
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, cue);
        }

        public static void ClearCue(TextBox textBox)
        {
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, string.Empty);
        }
    }
}
