/*
 * Fetches the patch list from the server and passes each non-blank trimmed line to ListProcessor,
 * which adds lines with a numeric file name to Globals.Patches. Once the whole list is read it
 * hands over to FileChecker. Networking calls it after the server answered; a request failure or
 * any other error shows a message and exits the application.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Real.Mu.Source_files
{
    class ListDownloader
    {
        private static readonly HttpClient httpClient = new HttpClient();

        public static async Task DownloadListAsync()
        {
            Common.ChangeStatus("LISTDOWNLOAD");

            try
            {
                // Adiciona User-Agent para evitar bloqueios
                httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (Windows NT 10.0; Win64; x64)");

                Uri listUri = new Uri(new Uri(Globals.ServerURL), Globals.PatchlistName);

                // Tenta baixar Update.txt
                using (Stream stream = await httpClient.GetStreamAsync(listUri))
                using (StreamReader sr = new StreamReader(stream))
                {
                    while (!sr.EndOfStream)
                    {
                        var line = await sr.ReadLineAsync();
                        // Blank lines are skipped before parsing.
                        if (!string.IsNullOrWhiteSpace(line))
                            ListProcessor.AddFile(line.Trim());
                    }
                }

                // Runs only after the full list is read, since CheckFiles compares against all of
                // Globals.Patches.
                FileChecker.CheckFiles();
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("Não foi possível baixar a lista de atualizações.\nVerifique sua conexão ou firewall.");
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao carregar meta dados: {ex.Message}");
                Application.Exit();
            }
        }
    }
}
