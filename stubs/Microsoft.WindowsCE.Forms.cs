// Stand-in for the .NET Compact Framework's Microsoft.WindowsCE.Forms: MessageWindow and Message only.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;
    }

    public class MessageWindow
    {
        private static List<MessageWindow> windows = new List<MessageWindow>();
        private Control control = new Control();

        public MessageWindow()
        {
            control.CreateControl();
            lock (windows)
            {
                windows.Add(this);
            }
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        private void Receive(Message m)
        {
            WndProc(ref m);
        }

        /// <summary>
        /// Reaches every MessageWindow created, unlike the Compact Framework, which posts only to
        /// the window handle the message names.
        /// </summary>
        public static void PostMessage(ref Message m)
        {
            lock (windows)
            {
                foreach (MessageWindow window in windows)
                {
                    window.control.BeginInvoke(new Action<Message>(window.Receive), m);
                }
            }
        }
    }
}
