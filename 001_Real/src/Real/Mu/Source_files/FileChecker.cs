/*
 * Compares each listed patch version with the number in the local version file and either starts
 * the download chain for newer patches or marks the game as up to date. It needs Globals.Patches
 * filled first; the downloader calls SaveLocalVersion after each installed patch, so a later run
 * skips it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Real.Mu.Source_files
{
    class FileChecker
    {
        public static void CheckFiles()
        {
            try
            {
                // Limpa a lista, a cada execução.
                Globals.PendingPatches.Clear();

                int localVer = ReadLocalVersion();

                // Only strictly newer versions are kept: with local 730 and listed 729, 730, 731,
                // only 731 is pending.
                foreach (var p in Globals.Patches)
                    if (p.Version > localVer)
                        Globals.PendingPatches.Add(p);

                // Ascending order matters because the downloader walks this list by index.
                Globals.PendingPatches.Sort((a, b) => a.Version.CompareTo(b.Version));

                if (Globals.PendingPatches.Count > 0)
                    FileDownloader.DownloadFileAsync();
                else
                {
                    Common.ChangeStatus("CHECKCOMPLETE");
                    Common.UpdateCompleteProgress(100);
                    Common.UpdateCurrentProgress(100, 0);
                    Globals.GameUpdated = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Texts.GetText("UNKNOWNERROR", $"Erro ao checar arquivos: {ex.Message}"));
                Application.Exit();
            }
        }

        public static int ReadLocalVersion()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Globals.VersionFile);
            if (!File.Exists(path)) return 0;
            var txt = File.ReadAllText(path).Trim();
            // A missing file or non-numeric text counts as version 0, so every listed patch
            // becomes pending.
            return int.TryParse(txt, out var v) ? v : 0;
        }

        public static void SaveLocalVersion(int version)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Globals.VersionFile);
            File.WriteAllText(path, version.ToString());
        }
    }
}
