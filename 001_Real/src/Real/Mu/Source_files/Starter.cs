/*
 * Starts the game executable named in Globals directly, without the shell, after checking that the
 * file exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Real.Mu.Source_files
{
    class Starter
    {
        public static void Start()
        {
            // The name is relative, so the check uses the current working directory; a missing
            // file only shows a message and leaves the launcher open.
            if (!File.Exists(Globals.BinaryName))
            {
                MessageBox.Show(Texts.GetText("MISSINGBINARY", Globals.BinaryName));
                return;
            }

            try
            {
                var process = new Process();
                process.StartInfo.FileName = Globals.BinaryName;
                process.StartInfo.UseShellExecute = false;
                process.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Texts.GetText("UNKNOWNERROR", ex.Message));
                Application.Exit();
            }
        }
    }
}
