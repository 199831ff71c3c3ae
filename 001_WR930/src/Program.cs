/*
 * Runs the main window as the application's message loop on a single-threaded apartment thread, as
 * Windows Forms needs.
 */
using System;
using System.Windows.Forms;

namespace WR930
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainFrm());
        }
    }
}
