// Posts the printer's answers to Form1 as its driver would and reads what the message boxes show.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Message = Microsoft.WindowsCE.Forms.Message;

static class Tests
{
    [DllImport("coredll.dll")]
    static extern uint RegisterWindowMessage(String lpString);

    /// <summary>
    /// Holds the text of each box the timer closes, each followed by a semicolon; Check clears it
    /// first.
    /// </summary>
    static string shown;
    static int checks, failed;

    /// <summary>
    /// Counts one check, posts a printer answer, then compares what the boxes showed against
    /// expected, printing and counting a mismatch.
    /// </summary>
    static void Check(string name, uint number, int kind, string data, string expected)
    {
        checks++;
        shown = "";
        Message msg = new Message();
        msg.Msg = (int)number;
        // Kind goes in the high 16 bits and the data length in the low 16, as in the printer stub:
        // 0x44 with "hello" gives 0x440005.
        msg.WParam = (IntPtr)(kind << 16 | data.Length);
        msg.LParam = Marshal.StringToHGlobalAnsi(data);
        MessageWindow.PostMessage(ref msg);
        // About half a second of message pumping lets the BeginInvoke delivery and the timer ticks
        // run before shown is compared.
        for (int i = 0; i < 50; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        if (shown != expected)
        {
            failed++;
            Console.WriteLine("FAIL {0}: shown [{1}], expected [{2}]", name, shown, expected);
        }
    }

    static int Main()
    {
        new CSharp.Form1();
        Timer timer = new Timer();
        timer.Interval = 20;
        // Closes the first open form that has a private msgbox_text field and records its value;
        // breaking keeps foreach off OpenForms once Close changes it.
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms)
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    shown += text.GetValue(box) + ";";
                    box.Close();
                    break;
                }
            }
        };
        timer.Start();
        uint number = RegisterWindowMessage("WOOSIM_PRT_OK");
        Check("data", number, 0x44, "hello", "DATA;hello;");
        Check("status", number, 0x53, "\x0C", "STATUS;C;");
        // Other kinds and other message numbers must show no box.
        Check("other kind", number, 0x41, "hello", "");
        Check("other message", number + 1, 0x44, "hello", "");
        Console.WriteLine("{0} passed, {1} failed", checks - failed, failed);
        return failed;
    }
}
