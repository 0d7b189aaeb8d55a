/*
 * Runs ConvertForm's message loop on a single-threaded apartment thread until its window closes.
 */
using System;
using System.Windows.Forms;

namespace vallelix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ConvertForm());
        }
    }
}
