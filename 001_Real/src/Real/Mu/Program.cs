using System;
using System.Windows.Forms;
using Real.Mu.Source_files;

namespace Real.Mu
{
    static class Program
    {
        // O primeiro argumento, quando dado, substitui a URL do servidor de atualização
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
                Globals.ServerURL = args[0];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Globals.pForm = new pForm();
            Application.Run(Globals.pForm);
        }
    }
}
