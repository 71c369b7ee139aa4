/*
 * Runs the message loop on a new Login window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Login_HWID
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Login());
        }
    }
}
