using System;
using System.Windows.Forms;

namespace OPEN_ROBOT_TCP_GUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new OPEN_ROBOT_TCP_GUI_Form());
        }
    }
}
