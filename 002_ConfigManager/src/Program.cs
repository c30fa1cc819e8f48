namespace ConfigManager {
  using System;
  using System.Windows.Forms;
  internal static class Program {
    /// <summary>
    /// Opens the settings window on the Config.bin of the current folder.
    /// </summary>
    [STAThread]
    private static void Main() {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Form1());
    }
  }
}
