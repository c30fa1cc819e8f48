/*
 * Downloads each pending patch zip in version order, streaming it into the game folder while
 * reporting per-file and overall progress. It then extracts the zip over the game files, deletes
 * it and records the patch version. One patch is handled per call: the static index curPatch
 * selects it and the method awaits itself for the next, sharing that index and the stopwatch
 * between calls. Every path built from a server or archive name passes through ResolveInside,
 * which keeps writes inside the base directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Real.Mu.Source_files
{
    class FileDownloader
    {
        private static readonly HttpClient httpClient = new HttpClient()
        {
            Timeout = TimeSpan.FromMinutes(15)
        };

        /// <summary>
        /// Restarted for each patch, so speed is measured per file.
        /// </summary>
        private static Stopwatch stopWatch = new Stopwatch();
        /// <summary>
        /// Index into PendingPatches of the patch being installed; it persists between calls and
        /// grows by one per successful patch.
        /// </summary>
        private static int curPatch = 0;

        public static async Task DownloadFileAsync()
        {
            if (Globals.PendingPatches == null || Globals.PendingPatches.Count == 0)
            {
                Common.ChangeStatus("CHECKCOMPLETE");
                Common.UpdateCompleteProgress(100);
                Common.UpdateCurrentProgress(100, 0);
                Globals.GameUpdated = true;
                return;
            }

            // Reached through the recursive call after the last patch is installed.
            if (curPatch >= Globals.PendingPatches.Count)
            {
                Common.ChangeStatus("DOWNLOADCOMPLETE");
                Globals.GameUpdated = true;
                return;
            }

            var patch = Globals.PendingPatches[curPatch];
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // A name resolving outside the base directory throws IOException, handled below like
            // any download failure.
            string zipPath = ResolveInside(baseDir, patch.FileName);

            // The server path is kept only because ServerURL ends with a slash; "731.zip" becomes
            // ".../update/731.zip".
            Uri fileUri = new Uri(new Uri(Globals.ServerURL), patch.FileName);
            stopWatch.Restart();

            try
            {
                // Baixa o .zip
                using (HttpResponseMessage response = await httpClient.GetAsync(fileUri, HttpCompletionOption.ResponseHeadersRead))
                {
                    response.EnsureSuccessStatusCode();
                    long? contentLength = response.Content.Headers.ContentLength;

                    using (Stream contentStream = await response.Content.ReadAsStreamAsync())
                    using (FileStream fs = new FileStream(zipPath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                    {
                        byte[] buffer = new byte[8192];
                        long totalRead = 0;
                        int read;
                        // Each 8 KB chunk is written and then reported, so status and bars update
                        // on every read.
                        while ((read = await contentStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            await fs.WriteAsync(buffer, 0, read);
                            totalRead += read;

                            // Without a Content-Length header the file percentage stays 0 and the
                            // total shows "? MB".
                            int percent = contentLength.HasValue && contentLength.Value > 0
                                ? (int)((totalRead * 100) / contentLength.Value)
                                : 0;

                            Common.ChangeStatus("DOWNLOADFILE",
                                patch.FileName,
                                $"{Computer.ComputeDownloadSize(totalRead):0.00} MB",
                                contentLength.HasValue && contentLength.Value > 0
                                    ? $"{Computer.ComputeDownloadSize(contentLength.Value):0.00} MB"
                                    : "? MB");

                            double speed = Computer.ComputeDownloadSpeed(totalRead, stopWatch);

                            // Finished patches count as whole units plus the current fraction:
                            // index 1 of 4 at 50% gives (1 + 0.5) / 4 * 100 = 37.
                            int overallPercent = (int)((((curPatch + percent / 100.0) / Globals.PendingPatches.Count) * 100));
                            Common.UpdateCompleteProgress(overallPercent);
                            Common.UpdateCurrentProgress(percent, speed);
                        }
                    }
                }

                // Extrai o zip
                Common.ChangeStatus("EXTRACTFILE", patch.FileName);
                // Extract, delete, then save the version: a failure before the save leaves the old
                // version recorded, so the patch is retried next run.
                ExtractPatch(zipPath, baseDir);

                // Remove zip temporário
                File.Delete(zipPath);

                // Atualiza a versão local
                FileChecker.SaveLocalVersion(patch.Version);

                curPatch++;
                stopWatch.Restart();
                // Awaiting itself chains the patches; a failure stops the chain at that patch.
                await DownloadFileAsync();
            }
            catch (Exception ex)
            {
                // Patches installed before this one keep their saved version, so the next run
                // resumes here.
                MessageBox.Show(Texts.GetText("UNKNOWNERROR", $"Erro ao baixar {patch.FileName}: {ex.Message}"));
                Application.Exit();
            }
        }

        private static void ExtractPatch(string zipPath, string destinationDir)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipPath))
            {
                foreach (var entry in archive.Entries)
                {
                    // Sobrescreve arquivos existentes
                    // Importante: se o zip vier com pastas, elas serão criadas
                    string destFile = ResolveInside(destinationDir, entry.FullName);
                    // Entries with an empty Name are directory entries, whose FullName ends in a
                    // separator.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        // É uma pasta
                        Directory.CreateDirectory(destFile);
                        continue;
                    }

                    string destFolder = Path.GetDirectoryName(destFile);
                    if (!string.IsNullOrEmpty(destFolder) && !Directory.Exists(destFolder))
                        Directory.CreateDirectory(destFolder);

                    // Existing game files are replaced by the patched ones.
                    entry.ExtractToFile(destFile, overwrite: true);
                }
            }
        }

        private static string ResolveInside(string baseDir, string relativePath)
        {
            string root = Path.GetFullPath(baseDir);
            // The trailing separator makes the prefix test exact: a root of C:\Game\ does not
            // match C:\Game2\x.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            // GetFullPath collapses ".." segments, so "..\x.dll" lands outside root and is
            // rejected, as is an absolute name, which Combine returns unchanged.
            string full = Path.GetFullPath(Path.Combine(root, relativePath));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new IOException($"Caminho fora da pasta do jogo: {relativePath}");

            return full;
        }
    }
}
