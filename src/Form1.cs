/*
 * Each Form1 constructs one MsgWnd and keeps it in a private field.
 */
using System.Windows.Forms;

namespace CSharp
{
    public class Form1 : Form
    {
        private MsgWnd msgWnd = new MsgWnd();
    }
}
