using System;
using System.Windows.Forms;

namespace EnemyPlacementTester
{
    /// <summary>
    /// The start of the enemy placement tester.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // set up the look of the controls and run the main window.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
