/*
 * Shows the payload of one registered window message in message boxes. The high 16 bits of WParam
 * select the payload kind: DATA reads LParam as a null-terminated byte string, and STATUS_ANSWER
 * reads a single byte from LParam and shows it in hex. Every message is passed to the base handler
 * afterward.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace CSharp
{
    public class MsgWnd : Microsoft.WindowsCE.Forms.MessageWindow
    {
        private const int DATA = 0x44;//68 

        private const int STATUS_ANSWER = 0x53;//83

        [DllImport("coredll.dll")]
        public static extern uint RegisterWindowMessage(String lpString);
        /// <summary>
        /// The sender must register the same string to obtain this same message id.
        /// </summary>
        private uint WM_RECEIVE_MSG = RegisterWindowMessage("WOOSIM_PRT_OK");
        public MsgWnd()
        {

        }
        protected unsafe override void WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
        {
            if (msg.Msg == WM_RECEIVE_MSG)
            {

                int first_word, second_word;
                String sData;
                sbyte* szData;

                String sStatus;
                sbyte* ansstatus;

                // For example, WParam 0x00440005 gives first_word 0x44, which is DATA.
                first_word = (msg.WParam.ToInt32() >> 16) & 0xFFFF;
                second_word = msg.WParam.ToInt32() & 0xFFFF;

                if (first_word == DATA)          ///데이터를 출력후 받음
                {
                    MessageBox.Show("DATA");
                    szData = (sbyte*)msg.LParam.ToPointer();
                    // The string constructor reads bytes until a zero byte, so LParam must point
                    // to a null-terminated buffer.
                    sData = new String(szData);
                    MessageBox.Show(sData);
                }

                else if (first_word == STATUS_ANSWER)    ///스테이터스 요청후 받음
                {
                    MessageBox.Show("STATUS");
                    ansstatus = (sbyte*)msg.LParam.ToPointer();
                    sStatus = String.Format("{0:X}", *ansstatus);
                    MessageBox.Show(sStatus);
                }

            }

            base.WndProc(ref msg);
        }
    }
}
