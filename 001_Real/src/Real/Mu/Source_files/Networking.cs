/*
 * Probes the server by requesting the patch list URL with a ten-second timeout and, on a success
 * status, starts the list download that goes on to checking and patching. A non-success status, a
 * request failure and any other exception each show a message and exit the application.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Real.Mu.Source_files
{
    class Networking
    {
        private static readonly HttpClient httpClient = new HttpClient()
        {
            Timeout = TimeSpan.FromSeconds(10)
        };

        public static async Task CheckNetworkAsync()
        {
            Common.ChangeStatus("CONNECTING");

            try
            {
                // Adiciona User-Agent para evitar bloqueios
                httpClient.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (Windows NT 10.0; Win64; x64)");

                Uri testUri = new Uri(new Uri(Globals.ServerURL), Globals.PatchlistName);

                // The body is not read here; ListDownloader fetches the same file again, so this
                // request only confirms the server answers.
                HttpResponseMessage response = await httpClient.GetAsync(testUri);
                // Success means status 200 to 299; a 404, for example, reports code 404 and exits.
                if (!response.IsSuccessStatusCode)
                {
                    MessageBox.Show($"Não foi possível conectar ao servidor. Código: {(int)response.StatusCode}");
                    Application.Exit();
                    return;
                }

                // Se for OK, carrega lista de patches (Update.txt)
                await ListDownloader.DownloadListAsync();
            }
            catch (HttpRequestException)
            {
                MessageBox.Show("Erro desconhecido ao verificar a rede.\nVerifique sua conexão ou firewall.");
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro inesperado: {ex.Message}");
                Application.Exit();
            }
        }
    }
}
