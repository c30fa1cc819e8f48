/*
 * Drives the ConfigManager settings window and CliConfig against a Config.bin that each test
 * writes in a fresh temporary current folder. WriteConfig lays down the fifteen Int16 fields in
 * file order. Ui.Run then starts the program's Main and lets a step read and change controls
 * through their private fields. After the window closes, the collected message texts are compared,
 * and CliConfig.Load reads the file back so the saved fields can be checked.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigManager;
using Xunit;

namespace Security.Tests
{
    public class ConfigManagerTests
    {
        // Version, Resolution, Animation, Sound, Music, Server, Bright, Cursor, Demo, Window,
        // Classic, CameraRotate, DxT, KeyType, CameraView
        internal static void WriteConfig(params short[] values)
        {
            // File.Create empties any earlier file, and BinaryWriter writes each short as two
            // bytes. Fifteen values therefore give the 30 bytes Load needs, and fewer values leave
            // a short file.
            using (var writer = new BinaryWriter(File.Create("Config.bin")))
                foreach (var value in values)
                    writer.Write(value);
        }

        [Fact]
        public void Window_shows_the_stored_values_and_Salvar_writes_the_controls_back()
        {
            Ui.NewCurrentFolder();
            // Resolution 3, Window 1 and DxT 0 are expected to show as 800x600 with the windowed
            // and uncompressed boxes ticked, while Bright 60, Music 30 and Sound 20 go straight
            // onto the track bars.
            WriteConfig(7000, 3, 1, 20, 30, 0, 60, 0, 1, 1, 0, 0, 0, 0, 0);
            string resolution = null;
            bool windowed = false, effectMax = false, uncompressed = false;
            int bright = 0, music = 0, sound = 0;
            var messages = Ui.Run(typeof(Form1).Assembly, form =>
            {
                var combo = Ui.Get<ComboBox>(form, "comboBoxResolution");
                resolution = combo.Text;
                windowed = Ui.Get<CheckBox>(form, "checkBoxWindowed").Checked;
                effectMax = Ui.Get<CheckBox>(form, "checkBoxEffectMax").Checked;
                uncompressed = Ui.Get<CheckBox>(form, "checkBoxUncompressed").Checked;
                bright = Ui.Get<TrackBar>(form, "trackBarBright").Value;
                music = Ui.Get<TrackBar>(form, "trackBarMusicVolume").Value;
                sound = Ui.Get<TrackBar>(form, "trackBarEffectsVolume").Value;
                // Picking 1366x768 is expected to store Resolution 4, and ticking the full-screen
                // box to store Window 0; the untouched Music, Sound, Demo and DxT keep their
                // stored values.
                combo.Text = "1366x768";
                Ui.Get<CheckBox>(form, "checkBoxFull").Checked = true;
                Ui.Get<TrackBar>(form, "trackBarBright").Value = 70;
                Ui.Get<Button>(form, "btnSave").PerformClick();
                return true;
            });

            Assert.Equal(("800x600", true, true, true), (resolution, windowed, effectMax, uncompressed));
            Assert.Equal((60, 30, 20), (bright, music, sound));
            // Only one dialog is expected, the save confirmation, so an existing Config.bin raises
            // no message on opening.
            Assert.Equal(new[] { "Configurações salvas!" }, messages);
            var saved = CliConfig.Load("Config.bin");
            Assert.Equal(4, saved.Resolution);
            Assert.Equal(0, saved.Window);
            Assert.Equal(70, saved.Bright);
            Assert.Equal((30, 20, 1, 0), (saved.Music, saved.Sound, saved.Demo, saved.DxT));
        }

        [Fact]
        public void Padrao_resets_the_controls_and_Salvar_writes_them()
        {
            Ui.NewCurrentFolder();
            WriteConfig(7000, 5, 1, 90, 90, 0, 90, 0, 1, 0, 0, 0, 0, 0, 0);
            Ui.Run(typeof(Form1).Assembly, form =>
            {
                // The stored Resolution 5 and the values of 90 must not survive: after Padrão and
                // Salvar the file holds Resolution 2, Window 1, Bright 41, DxT 1, Demo 0 and
                // volumes of 50.
                Ui.Get<Button>(form, "btnDefault").PerformClick();
                Ui.Get<Button>(form, "btnSave").PerformClick();
                return true;
            });

            var saved = CliConfig.Load("Config.bin");
            Assert.Equal((2, 1, 41), (saved.Resolution, saved.Window, saved.Bright));
            Assert.Equal((1, 0, 50, 50), (saved.DxT, saved.Demo, saved.Music, saved.Sound));
        }

        [Fact]
        public void Missing_Config_bin_shows_the_message_and_Salvar_writes_a_new_one()
        {
            Ui.NewCurrentFolder();
            var messages = Ui.Run(typeof(Form1).Assembly, form =>
            {
                // This is checked while the window is open, so opening it must not create the
                // file; only Salvar does.
                Assert.False(File.Exists("Config.bin"));
                Ui.Get<Button>(form, "btnDefault").PerformClick();
                Ui.Get<Button>(form, "btnSave").PerformClick();
                return true;
            });

            Assert.Equal(new[] { "Config not found!", "Configurações salvas!" }, messages);
            var saved = CliConfig.Load("Config.bin");
            Assert.Equal((2, 1, 41), (saved.Resolution, saved.Window, saved.Bright));
        }

        [Fact]
        public void Stored_version_minus_one_is_rewritten_as_7000_when_the_window_opens()
        {
            Ui.NewCurrentFolder();
            // Version -1, the value Load gives for a missing file, is rewritten as 7000 just by
            // opening and closing the window, while Resolution and Bright keep their stored 3 and
            // 60.
            WriteConfig(-1, 3, 1, 20, 30, 0, 60, 0, 1, 1, 0, 0, 0, 0, 0);
            Ui.Run(typeof(Form1).Assembly, form => true);

            var saved = CliConfig.Load("Config.bin");
            Assert.Equal((7000, 3, 60), (saved.Version, saved.Resolution, saved.Bright));
        }

        [Fact]
        public void Load_gives_version_minus_one_for_a_missing_file_and_throws_for_a_short_one()
        {
            Ui.NewCurrentFolder();
            Assert.Equal(-1, CliConfig.Load("Config.bin").Version);

            // 29 bytes is one short of fifteen Int16 values, so the last read runs past the end.
            File.WriteAllBytes("Config.bin", new byte[29]);
            Assert.Throws<EndOfStreamException>(() => CliConfig.Load("Config.bin"));
        }

        [Fact]
        public void Save_then_Load_keeps_all_fifteen_fields_in_place()
        {
            Ui.NewCurrentFolder();
            var config = new ClientConfig
            {
                Version = 1, Resolution = 2, Animation = 3, Sound = 4, Music = 5, Server = 6, Bright = 7, Cursor = 8,
                Demo = 9, Window = 10, Classic = 11, CameraRotate = 12, DxT = 13, KeyType = 14, CameraView = 15
            };
            CliConfig.Save(config);

            Assert.Equal(30, new FileInfo("Config.bin").Length);
            var bytes = File.ReadAllBytes("Config.bin");
            // Field i+1 sits at offset 2i; for example Bright, the seventh field with value 7, is
            // read from bytes 12 and 13.
            Assert.Equal(Enumerable.Range(1, 15), Enumerable.Range(0, 15).Select(i => (int)System.BitConverter.ToInt16(bytes, i * 2)));
            Assert.Equal(config, CliConfig.Load("Config.bin"));
        }
    }
}
