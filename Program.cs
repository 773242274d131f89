using System;
using System.Windows.Forms;

namespace CommandTagLauncher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
