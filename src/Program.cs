/*
 * Runs the viewer form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace fileScanToPayload
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ViewerForm());
        }
    }
}
