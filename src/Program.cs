/*
 * Runs a Clock form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace Clock
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Clock());
        }
    }
}
