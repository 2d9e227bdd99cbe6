/*
 * Starts the application on MainForm and shows any exception that escapes the message loop in a
 * message box.
 */
using System;
using System.Windows.Forms;

namespace SmartGolfScorecard
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }
    }
}
