/*
 * Starts the program on an STA thread and runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace KomplexesGleichungssystem
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Hauptfenster());
        }
    }
}
