/*
 * Starts the updater. It treats its own folder as the update source and decodes Base64 UTF-16
 * arguments into the target folder, the app to restart and optional restart arguments. The
 * Updating run is set as the form's start action, so it begins only once the form is shown.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Updater
{
    class Program
    {
        static void Main(string[] args)
        {
            // The target folder and the restart app are both required.
            if (args.Length < 2)
                throw new ArgumentException();

            string srcPath = AppDomain.CurrentDomain.BaseDirectory;
            string dstPath = Encoding.Unicode.GetString(Convert.FromBase64String(args[0]));
            string restartApp = Encoding.Unicode.GetString(Convert.FromBase64String(args[1]));

            string restartArgs = null;
            if (args.Length >= 3)
                restartArgs = Encoding.Unicode.GetString(Convert.FromBase64String(args[2]));

            ProgressForm mainForm = new ProgressForm();
            Updating updating = new Updating(srcPath, dstPath, restartApp, restartArgs, mainForm);
            mainForm.StartAction = new MethodInvoker(updating.Start);
            Application.Run(mainForm);
        }
    }
}
