/*
 * Runs MainForm as the main window of the message loop.
 */
using System;
using System.Windows.Forms;

namespace TALDAREN.XEFilterMan
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
