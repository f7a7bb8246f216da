using System;
using System.Windows.Forms;

namespace MyGoals
{
    /// <summary>
    /// Entry point; runs the message loop until the main form closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
