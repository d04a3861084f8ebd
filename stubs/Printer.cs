// Stand-in for the printer and its driver: posts each line of standard input as an answer to the program it runs.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.WindowsCE.Forms;

static class Printer
{
    [DllImport("coredll.dll")]
    private static extern uint RegisterWindowMessage(String lpString);

    private static uint number = RegisterWindowMessage("WOOSIM_PRT_OK");

    private static void Answer()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Length == 0)
            {
                continue;
            }
            string data = line.Substring(1);
            int length = data.Length;
            IntPtr pointer = Marshal.StringToHGlobalAnsi(data);
            if (line[0] == 'S')
            {
                length = 1;
                Marshal.WriteByte(pointer, Convert.ToByte(data, 16));
            }
            Message msg = new Message();
            msg.Msg = (int)number;
            msg.WParam = (IntPtr)(line[0] << 16 | length);
            msg.LParam = pointer;
            MessageWindow.PostMessage(ref msg);
        }
    }

    private static int Main(string[] args)
    {
        Thread reader = new Thread(Answer);
        reader.IsBackground = true;
        reader.Start();
        return AppDomain.CurrentDomain.ExecuteAssembly(args[0]);
    }
}
