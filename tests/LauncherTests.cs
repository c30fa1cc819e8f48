/*
 * Runs the launcher end to end against UpdateServer, an HTTP folder on a free loopback port whose
 * address is passed as the program's first argument. The server answers each request from its
 * Files table by path name, records the name, and answers 404 for anything else; its Gate can hold
 * every answer back. The test constructor resets the launcher's static state and clears patch.ver
 * and the data folder from the test host's base directory, which the tests use as the game folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ConfigManager;
using Real.Mu;
using Real.Mu.Source_files;
using Xunit;

namespace Security.Tests
{
    /// <summary>A web folder on 127.0.0.1 that serves the files a test gives it.</summary>
    internal sealed class UpdateServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        // Held closed, the server answers nothing until it opens.
        public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);
        public readonly string Url;

        public UpdateServer()
        {
            // Binding a TcpListener to port 0 makes the system pick a free port, and stopping it
            // frees that port for the HttpListener prefix built from it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // Waiting here, before the request is recorded, means a held request is neither
                // listed nor answered until the gate opens.
                Gate.Wait();
                // The name is the URL path without its leading slash, so a request for /2.zip
                // looks up the key 2.zip.
                var name = context.Request.Url.AbsolutePath.TrimStart('/');
                lock (Requests)
                    Requests.Add(name);
                if (Files.TryGetValue(name, out var body))
                    context.Response.OutputStream.Write(body, 0, body.Length);
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // Opening the gate first lets a serving thread still in Gate.Wait finish its request;
            // its next GetContext then throws on the closed listener, and the thread returns.
            Gate.Set();
            listener.Close();
        }
    }

    public class LauncherTests : IDisposable
    {
        private static readonly string GameFolder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly UpdateServer server = new UpdateServer();
        /// <summary>
        /// Each test gets its own empty current folder, where the launcher looks for wyd.exe and
        /// the options dialog keeps Config.bin.
        /// </summary>
        private readonly string currentFolder = Ui.NewCurrentFolder();

        public LauncherTests()
        {
            // The launcher's state is static and lives for the whole run.
            Globals.Patches.Clear();
            Globals.PendingPatches.Clear();
            Globals.GameUpdated = false;
            // curPatch is private and static, so reflection sets it back to 0; without this, the
            // value left by an earlier test would carry over.
            typeof(FileDownloader).GetField("curPatch", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            File.Delete(Path.Combine(GameFolder, Globals.VersionFile));
            if (Directory.Exists(Path.Combine(GameFolder, "data")))
                Directory.Delete(Path.Combine(GameFolder, "data"), true);
        }

        public void Dispose()
        {
            server.Dispose();
        }

        private static byte[] Zip(params string[] namesAndTexts)
        {
            var memory = new MemoryStream();
            using (var archive = new ZipArchive(memory, ZipArchiveMode.Create))
                for (var i = 0; i < namesAndTexts.Length; i += 2)
                    using (var writer = new StreamWriter(archive.CreateEntry(namesAndTexts[i]).Open()))
                        writer.Write(namesAndTexts[i + 1]);
            // ToArray runs after the archive is disposed, which is when ZipArchive writes its
            // central directory; a closed MemoryStream still returns its bytes.
            return memory.ToArray();
        }

        private void ServeList(params string[] lines)
        {
            // Names are joined with CRLF and end with one, so ServeList() with no names serves a
            // list holding only a line break.
            server.Files["Update.txt"] = Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\r\n");
        }

        /// <summary>Starts the launcher as its user does, pointed at the test's server.</summary>
        private List<string> Launch(Func<pForm, bool> step, Action<Form> answer = null)
        {
            return Ui.Run(typeof(pForm).Assembly, form => step((pForm)form), answer, server.Url);
        }

        private static void Click(pForm form, string button)
        {
            Ui.Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Once an empty update ends, opens Opcoes from the main window and hands it to inDialog;
        /// every other dialog is closed.
        /// </summary>
        private List<string> OpenOptions(Action<Opcoes> inDialog)
        {
            ServeList();
            return Launch(form =>
            {
                if (!Globals.GameUpdated)
                    return false;
                Click(form, "btnOptions");
                return true;
            }, dialog =>
            {
                // Message boxes that appear along the way are closed, and their texts, like the
                // dialog's own, end up in the list OpenOptions returns.
                if (dialog is Opcoes opcoes)
                    inDialog(opcoes);
                else
                    dialog.Close();
            });
        }

        [Fact]
        public void Update_fetches_the_newer_patches_in_order_unpacks_them_and_starts_the_game()
        {
            File.WriteAllText(Path.Combine(GameFolder, "patch.ver"), "1");
            // With patch.ver at 1, only 2.zip and 3.zip are newer, so 1.zip must never be
            // requested. Both newer archives write data/a.txt, so its final text shows which
            // archive was unpacked last.
            ServeList("1.zip", "2.zip", "3.zip", "leiame.txt");
            server.Files["1.zip"] = Zip("data/one.txt", "1");
            server.Files["2.zip"] = Zip("data/a.txt", "two", "data/two.txt", "2");
            server.Files["3.zip"] = Zip("data/a.txt", "three");
            // The game binary is a shell script made executable, so starting it leaves wyd.started
            // in the current folder.
            File.WriteAllText("wyd.exe", "#!/bin/sh\necho started > wyd.started\n");
            System.Diagnostics.Process.Start("chmod", "+x wyd.exe").WaitForExit();
            string status = null;
            var messages = Launch(form =>
            {
                if (!Globals.GameUpdated)
                    return false;
                status = form.labelStatus.Text;
                Click(form, "btnStart");
                return true;
            });

            Assert.Empty(messages);
            Assert.Equal(new[] { "2.zip", "3.zip" }, server.Requests.Where(r => r.EndsWith(".zip")));
            Assert.Equal("three", File.ReadAllText(Path.Combine(GameFolder, "data", "a.txt")));
            Assert.Equal("2", File.ReadAllText(Path.Combine(GameFolder, "data", "two.txt")));
            Assert.False(File.Exists(Path.Combine(GameFolder, "data", "one.txt")));
            Assert.False(File.Exists(Path.Combine(GameFolder, "3.zip")));
            Assert.Equal("3", File.ReadAllText(Path.Combine(GameFolder, "patch.ver")));
            Assert.Equal(Texts.GetText("DOWNLOADCOMPLETE"), status);
            // The game runs as a separate process, so its marker file is awaited for up to 100 ×
            // 50 ms, about five seconds.
            for (var i = 0; i < 100 && !File.Exists("wyd.started"); i++)
                Thread.Sleep(50);
            Assert.True(File.Exists(Path.Combine(currentFolder, "wyd.started")));
        }

        [Fact]
        public void Up_to_date_shows_the_check_complete_text_at_100_percent_and_names_a_missing_game()
        {
            // patch.ver at 3 is as new as the newest listed archive, so nothing is downloaded and
            // the overall bar is expected at 100. The empty current folder makes Start report a
            // missing wyd.exe.
            File.WriteAllText(Path.Combine(GameFolder, "patch.ver"), "3");
            ServeList("2.zip", "3.zip");
            string status = null, complete = null;
            var bar = 0;
            var messages = Launch(form =>
            {
                if (!Globals.GameUpdated)
                    return false;
                (status, complete, bar) = (form.labelStatus.Text, form.labelComplete.Text, form.progressBarComplete.Value);
                Click(form, "btnStart");
                return true;
            });

            Assert.Equal(Texts.GetText("CHECKCOMPLETE"), status);
            Assert.Equal(("Progresso: 100%", 100), (complete, bar));
            Assert.DoesNotContain(server.Requests, r => r.EndsWith(".zip"));
            Assert.Equal(new[] { Texts.GetText("MISSINGBINARY", "wyd.exe") }, messages);
        }

        [Fact]
        public void Start_before_the_update_ends_is_refused()
        {
            ServeList();
            // With the gate closed, the list request stalls and the first step clicks Start while
            // GameUpdated is still false. Its message box blocks until the next tick closes it,
            // and only then does the gate open so the update can end.
            server.Gate.Reset();
            var clicked = false;
            var messages = Launch(form =>
            {
                if (!clicked)
                {
                    clicked = true;
                    Click(form, "btnStart");
                    server.Gate.Set();
                }
                return Globals.GameUpdated;
            });

            Assert.Equal(new[] { Texts.GetText("CANNOTSTART") }, messages);
        }

        [Fact]
        public void Patch_entry_outside_the_game_folder_is_not_written()
        {
            // outside is the file x beside the game folder, where the entry ../x would land; it is
            // deleted first so the check below reflects this run.
            var outside = Path.GetFullPath(Path.Combine(GameFolder, "..", "x"));
            File.Delete(outside);
            ServeList("2.zip");
            server.Files["2.zip"] = Zip("data/a.txt", "dentro", "../x", "fora");
            var messages = Launch(form => false);
            // The downloaded archive may stay in the game folder after the failed unpack, so it is
            // removed before the next test.
            File.Delete(Path.Combine(GameFolder, "2.zip"));

            Assert.False(File.Exists(outside));
            Assert.Equal(new[] { Texts.GetText("UNKNOWNERROR", "Erro ao baixar 2.zip: Caminho fora da pasta do jogo: ../x") }, messages);
            // A failed patch records no version and leaves the game not marked as updated.
            Assert.False(File.Exists(Path.Combine(GameFolder, "patch.ver")));
            Assert.False(Globals.GameUpdated);
        }

        [Fact]
        public void Missing_list_shows_the_server_code()
        {
            // No Update.txt is served, so the list request gets the server's 404 and the launcher
            // reports that code.
            var messages = Launch(form => false);

            Assert.Equal(new[] { "Não foi possível conectar ao servidor. Código: 404" }, messages);
            Assert.False(Globals.GameUpdated);
        }

        [Fact]
        public void Options_without_Config_bin_write_a_new_one()
        {
            var messages = OpenOptions(dialog =>
            {
                Ui.Get<ComboBox>(dialog, "comboBoxResolution").Text = "1920x1080";
                Ui.Get<Button>(dialog, "btnSave").PerformClick();
            });

            // Last is used because other dialog texts, including the options dialog's own, are
            // also in the list. The combo text 1920x1080 is expected to store Resolution 6.
            Assert.Equal("Configurações salvas!", messages.Last());
            Assert.Equal(6, CliConfig.Load("Config.bin").Resolution);
        }

        [Fact]
        public void Options_show_the_stored_values_and_Salvar_writes_them_back()
        {
            // Window 0 and DxT 1 are expected to show as the full-screen and compressed boxes
            // ticked, and Salvar must keep Music, Sound and Demo as stored.
            ConfigManagerTests.WriteConfig(7000, 3, 1, 20, 30, 0, 60, 0, 1, 0, 0, 0, 1, 0, 0);
            string resolution = null;
            bool full = false, compressed = false;
            var bright = 0;
            var messages = OpenOptions(dialog =>
            {
                resolution = Ui.Get<ComboBox>(dialog, "comboBoxResolution").Text;
                full = Ui.Get<CheckBox>(dialog, "checkBoxFull").Checked;
                compressed = Ui.Get<CheckBox>(dialog, "checkBoxCompressed").Checked;
                bright = Ui.Get<TrackBar>(dialog, "trackBarBright").Value;
                Ui.Get<TrackBar>(dialog, "trackBarBright").Value = 70;
                Ui.Get<Button>(dialog, "btnSave").PerformClick();
            });

            Assert.Equal(("800x600", true, true, 60), (resolution, full, compressed, bright));
            Assert.Equal("Configurações salvas!", messages.Last());
            var saved = CliConfig.Load("Config.bin");
            Assert.Equal((3, 0, 1, 70), (saved.Resolution, saved.Window, saved.DxT, saved.Bright));
            Assert.Equal((30, 20, 1), (saved.Music, saved.Sound, saved.Demo));
        }
    }
}
