/*
 * Adds balloon tips to the standard text box by sending EM_SHOWBALLOONTIP to the control's own
 * window handle with an EDITBALLOONTIP structure. The two shorter ShowBalloon overloads forward to
 * the three-argument one, filling in an empty title and BalloonIcon.None.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObreTia
{
    public class TextBox : System.Windows.Forms.TextBox, IShowBalloon
    {
        private const int ECM_FIRST = 0x1500;
        private const int EM_SHOWBALLOONTIP = (ECM_FIRST + 3);
        // DECLARATIONS
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(HandleRef hWnd, uint msg, IntPtr
            wParam, ref EDITBALLOONTIP tip);
        /// <summary>
        /// Sequential layout keeps the fields in declaration order for the native structure, and
        /// both strings are marshaled as Unicode string pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct EDITBALLOONTIP
        {
            public int Size;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Title;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Message;
            public int Icon;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public TextBox()
            : base()
        {
        }

        public TextBox(System.ComponentModel.IContainer container):this()
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);            
        }

        public void ShowBalloon(string message)
        {
            ShowBalloon(message, string.Empty, BalloonIcon.None);
        }

        public void ShowBalloon (string message, string title)
        {
            ShowBalloon(message, title, BalloonIcon.None);   
        }

        public void ShowBalloon(string message, string title, BalloonIcon balloonIcon)
        {
            // On versions below 5.1 the method returns without showing anything and without
            // reporting it.
            if (Environment.OSVersion.Version >= new Version(5, 1))
            {
                // Size carries the marshaled byte size of the structure, which the receiving
                // control reads first.
                int size = Marshal.SizeOf(typeof(EDITBALLOONTIP));
                EDITBALLOONTIP ebt;
                ebt.Size = size;
                ebt.Message = message;
                ebt.Title = title;
                // The BalloonIcon value is passed as its underlying integer.
                ebt.Icon = (int)balloonIcon;
                // A false result is only written to Trace with the GetLastError code, so callers
                // are never told the balloon failed.
                if (!SendMessage(new HandleRef(this, Handle), EM_SHOWBALLOONTIP,
                    IntPtr.Zero, ref ebt))
                {
                    IntPtr err = Win32.GetLastError();
                    Trace.WriteLine(string.Format("ShowBalloon Error Code: {0}",err));
                }
            }
        }
    }
}
