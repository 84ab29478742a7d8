/*
 * Starts the application with a Creater form as its main window.
 */
using System;
using System.Windows.Forms;

namespace codeCreater
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Creater());
        }
    }
}
