/*
 * Tests each tab of the settings window through the Ui helper. Each opens a ConfigForm on the main
 * window's UI thread and uses it as a user would: it queues a file for the next file dialog,
 * selects list items and clicks buttons. It then checks the list boxes, the config file on disk,
 * Configuration and the registry. Tests share the program's test folder and settings and run one
 * at a time in the "Window" collection. So each ends by going back to the defaults (a Def button
 * or registry keys set to "0"), and the next test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using alnolio;
using Xunit;

namespace alnolio.Tests
{
    /// <summary>
    /// The tabs of the settings window, used as a user does: lists, Open, Remove, Ok and Default
    /// </summary>
    [Collection("Window")]
    public class SettingsTests
    {
        /// <summary>
        /// Ui.Window comes first so that the main window, with Configuration.AbPath on the test
        /// folder and its engine started, exists before the form is built on the UI thread; tab is
        /// the page opened, 0 sounds through 6 lines in the tests below.
        /// </summary>
        static ConfigForm Settings(int tab)
        {
            Ui.Window();
            return Ui.Run(() => new ConfigForm(tab));
        }

        /// <summary>
        /// The assignment runs through Ui.Run because the list box belongs to the UI thread; item
        /// must be the text exactly as listed.
        /// </summary>
        static void Select(ConfigForm form, string list, string item)
        {
            Ui.Run(() => Ui.Get<ListBox>(form, list).SelectedItem = item);
        }

        /// <summary>
        /// The items are copied out on the UI thread so they can be asserted on from the test
        /// thread.
        /// </summary>
        static List<string> Items(ConfigForm form, string list)
        {
            return Ui.Run(() => { List<string> items = new List<string>(); foreach (object item in Ui.Get<ListBox>(form, list).Items) items.Add(item.ToString()); return items; });
        }

        /// <summary>
        /// Reads the element from the config file on disk, so asserts check what was saved and not
        /// only the in-memory Configuration.
        /// </summary>
        static string Setting(string query)
        {
            return XmlManagement.ReadElement(query, Configuration.ConfigFile);
        }

        /// <summary>
        /// A new GUID-named folder per call keeps the chosen files apart from the program's folder
        /// Ui.App and from other runs.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "alnolio-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Sounds_AddPlayRemoveAndChoose()
        {
            // A copy of the bundled RingRing.wav under a new name gives a valid sound that is not
            // yet in the list.
            string wav = Path.Combine(TempDir(), "Bell.wav");
            File.Copy(Path.Combine(Ui.App, "Sounds", "RingRing.wav"), wav);
            ConfigForm form = Settings(0);
            // Choose has to come before the click: Ui's timer types the file into the dialog once
            // it opens.
            Ui.Choose(form, wav);
            Ui.Click(form, "buttonSelectSound");
            Assert.Contains("Bell", Items(form, "listBoxSounds"));
            Assert.Contains("Bell", XmlManagement.GetNameRingtone());
            Assert.True(File.Exists(Path.Combine(Ui.App, "Sounds", "Bell.wav")));

            Select(form, "listBoxSounds", "Bell");
            Ui.Click(form, "buttonPreviewSound");
            Assert.Equal("Stop", Ui.Run(() => Ui.Get<Button>(form, "buttonPreviewSound").Text));
            Ui.Click(form, "buttonPreviewSound");
            Assert.Equal("Play", Ui.Run(() => Ui.Get<Button>(form, "buttonPreviewSound").Text));

            Select(form, "listBoxSounds", "RingRing");
            // RingRing is the default ring, so removal is refused with a message and the item
            // stays.
            Ui.Click(form, "buttonRemoveSound");
            Assert.Equal(Ui.Text("CantRemoveDefaultRing"), Ui.LastMessage);
            Assert.Contains("RingRing", Items(form, "listBoxSounds"));

            Select(form, "listBoxSounds", "Bell");
            // Unchecking mute before Ok makes the saved queryAudioMute "False".
            Ui.Run(() => Ui.Get<CheckBox>(form, "checkBoxMuteAudio").Checked = false);
            Ui.Click(form, "buttonOkSound");
            Assert.Equal("Bell", Setting(XmlManagement.queryStruct.querySoundWaveSelected));
            Assert.Equal("False", Setting(XmlManagement.queryStruct.queryAudioMute));
            // The stored path uses backslashes; they are replaced so the check holds with the
            // Linux separator.
            Assert.Equal(@"\Sounds\Bell.wav".Replace('\\', Path.DirectorySeparatorChar), Configuration.RingWaveSelected[Configuration.ringtoneParams.Path]);
            Assert.False(Configuration.Mute);

            // A new form starts with the saved selection, Bell, so Remove without picking anything
            // targets the selected ring and is refused.
            form = Settings(0);
            Ui.Click(form, "buttonRemoveSound");
            Assert.Equal(Ui.Text("CantRemoveSelectedRing"), Ui.LastMessage);
            // Default puts back RingRing with mute on, which the call below relies on.
            Ui.Click(form, "buttonDefSound");
            Assert.Equal("RingRing", Configuration.RingWaveSelected[Configuration.ringtoneParams.Name]);
            Assert.Equal("True", Setting(XmlManagement.queryStruct.queryAudioMute));
            Ui.Line("ring 5559876");
            Assert.True(Ui.WaitFor(() => Ui.Status() == "Giulia Bianchi 5559876"));
            Assert.Null(Ui.Get<Ringtone>(typeof(ExternalDllManager), "playRingTone"));
            // Hanging up an unanswered call shows a box starting with the NotAnswerMessage text.
            Ui.Line("hangup");
            Assert.True(Ui.WaitFor(() => Ui.LastMessage != null && Ui.LastMessage.StartsWith(Ui.Text("NotAnswerMessage"))));
            // Bell is no longer the selected ring, so removal goes through and also deletes its
            // file from Sounds.
            Select(form, "listBoxSounds", "Bell");
            Ui.Click(form, "buttonRemoveSound");
            Assert.DoesNotContain("Bell", Items(form, "listBoxSounds"));
            Assert.DoesNotContain("Bell", XmlManagement.GetNameRingtone());
            Assert.False(File.Exists(Path.Combine(Ui.App, "Sounds", "Bell.wav")));
        }

        [Fact]
        public void Application_AutoStartRegistersAtOnceAndAutoAnswerReachesEngineAtNextStart()
        {
            // Tab 1 is the application page; the shortcut already exists, so auto start is on in
            // the test settings.
            ConfigForm form = Settings(1);
            string shortcut = Path.Combine(Configuration.AutoStartFolder, "alnolio.lnk");
            Assert.True(File.Exists(shortcut));

            Ui.Run(() => { Ui.Get<CheckBox>(form, "checkBoxAutoStart").Checked = false; Ui.Get<CheckBox>(form, "checkBoxAutoAnswer").Checked = true; });
            Ui.Click(form, "buttonOkApp");
            Assert.False(File.Exists(shortcut));
            Assert.Equal("True", Setting(XmlManagement.queryStruct.queryAppAutoAns));
            Assert.Equal(Ui.Text("AppChanged"), Ui.LastMessage);

            // Auto answer reaches the registry only at the next start, so the window is closed and
            // started again before the check.
            Ui.Exit();
            Ui.Window();
            Assert.Equal("1", RegistryManage.GetRegKey(RegistryManage.MainRegkey, "autoAnswer"));

            // Default brings the shortcut back and turns auto answer off again.
            Ui.Click(Settings(1), "buttonDefApp");
            Assert.True(File.Exists(shortcut));
            Assert.False(Configuration.AutoAns);
        }

        [Fact]
        public void History_NotSavedCallsAreNotLoggedAndSettingsAreWritten()
        {
            ConfigForm form = Settings(2);
            Ui.Run(() => { Ui.Get<CheckBox>(form, "checkBoxHistSave").Checked = false; Ui.Get<CheckBox>(form, "checkBoxHistAutoClear").Checked = true; });
            Ui.Click(form, "buttonOkHist");
            Assert.Equal("False", Setting(XmlManagement.queryStruct.queryHistorySave));
            Assert.True(Configuration.ClearHistoryOnExit);

            // With SaveHistory off, AddXmlHistoryCall adds no entry, so the count before and after
            // must match.
            int logged = XmlManagement.GetHistoryCalls(Configuration.HistoryCallFile).Length;
            XmlManagement.AddXmlHistoryCall(Configuration.HistoryCallFile, "", "5550606", "OutCall");
            Assert.Equal(logged, XmlManagement.GetHistoryCalls(Configuration.HistoryCallFile).Length);

            // Default turns history saving back on and auto clear off.
            Ui.Click(Settings(2), "buttonDefHist");
            Assert.True(Configuration.SaveHistory);
            Assert.Equal("False", Setting(XmlManagement.queryStruct.queryHistoryAutoClear));
        }

        /// <summary>
        /// Writes a Theme.txt in dir with the given name and copies the four Red images under that
        /// name; withLabelColour false leaves out LabelTextColor, giving a file the program must
        /// refuse. Returns the Theme.txt path.
        /// </summary>
        static string Theme(string dir, string name, bool withLabelColour)
        {
            string text = "Name=\"" + name + "\"\nExtension=\".png\"\nApplicationBackgroundColor=\"0,0,160\"\nConfigurationBackgroundColor=\"0,0,90\"\n" +
                "ButtonsConfigurationBackgroundColor=\"255,255,255\"\nButtonTextColor=\"0,0,160\"\n" + (withLabelColour ? "LabelTextColor=\"255,255,255\"\n" : "");
            File.WriteAllText(Path.Combine(dir, "Theme.txt"), text);
            foreach (string image in new[] { "call", "hangup", "padlockopen", "padlockclose" })
                File.Copy(Path.Combine(Ui.App, "Themes", image + "_Red.png"), Path.Combine(dir, image + "_" + name + ".png"));
            return Path.Combine(dir, "Theme.txt");
        }

        [Fact]
        public void Theme_AddChooseRemoveAndRefuseIncompleteThemeFile()
        {
            ConfigForm form = Settings(3);
            // Green lacks LabelTextColor, so the InvalidThemeConfigFile message appears and
            // nothing is added.
            Ui.Choose(form, Theme(TempDir(), "Green", false));
            Ui.Click(form, "buttonSelectTheme");
            Assert.Equal(Ui.Text("InvalidThemeConfigFile"), Ui.LastMessage);
            Assert.DoesNotContain("Green", Items(form, "listBoxThemes"));

            Ui.Choose(form, Theme(TempDir(), "Blue", true));
            Ui.Click(form, "buttonSelectTheme");
            Assert.Contains("Blue", Items(form, "listBoxThemes"));
            Assert.True(File.Exists(Path.Combine(Ui.App, "Themes", "call_Blue.png")));

            Select(form, "listBoxThemes", "Blue");
            Ui.Click(form, "buttonOkGraph");
            Assert.Equal("Blue", Setting(XmlManagement.queryStruct.queryThemeSelected));
            // ApplicationBackgroundColor "0,0,160" from the theme file is applied to the main
            // window.
            Assert.Equal(Color.FromArgb(0, 0, 160), Ui.Run(() => Ui.Window().BackColor));

            form = Settings(3);
            // Blue is now the selected theme and Red the default, so both removals are refused.
            Ui.Click(form, "buttonRemoveTheme");
            Assert.Equal(Ui.Text("CantRemoveSelectedTheme"), Ui.LastMessage);
            Select(form, "listBoxThemes", "Red");
            Ui.Click(form, "buttonRemoveTheme");
            Assert.Equal(Ui.Text("CantRemoveDefaultTheme"), Ui.LastMessage);

            Ui.Click(form, "buttonDefGraph");
            // Default restores Red and its background, after which Blue can be removed with its
            // images.
            Assert.Equal(Color.FromArgb(190, 30, 30), Ui.Run(() => Ui.Window().BackColor));
            Select(form, "listBoxThemes", "Blue");
            Ui.Click(form, "buttonRemoveTheme");
            Assert.DoesNotContain("Blue", XmlManagement.GetNameThemes());
            Assert.False(File.Exists(Path.Combine(Ui.App, "Themes", "call_Blue.png")));
        }

        [Fact]
        public void Language_AddChooseAndRemove()
        {
            // English.xml renamed to Italiano with a different MenuExit text, so the switch shows
            // in the main menu.
            string file = Path.Combine(TempDir(), "Italiano.xml");
            File.WriteAllText(file, File.ReadAllText(Path.Combine(Ui.App, "Languages", "English.xml"))
                .Replace("<Name>English</Name>", "<Name>Italiano</Name>").Replace("<MenuExit>Exit</MenuExit>", "<MenuExit>Esci</MenuExit>"));
            ConfigForm form = Settings(4);
            Ui.Choose(form, file);
            Ui.Click(form, "buttonSelectLang");
            Assert.Contains("Italiano", Items(form, "listBoxLanguage"));

            Select(form, "listBoxLanguage", "Italiano");
            Ui.Click(form, "buttonOkLang");
            // Ok applies the language at once to the main window's Exit menu item.
            Assert.Equal("Esci", Ui.Run(() => Ui.Get<MenuItem>(Ui.Window(), "menuItemExit").Text));

            form = Settings(4);
            Ui.Click(form, "buttonRemoveLang");
            Assert.Equal(Ui.Text("CantRemoveSelectedLang"), Ui.LastMessage);
            Select(form, "listBoxLanguage", "English");
            Ui.Click(form, "buttonRemoveLang");
            Assert.Equal(Ui.Text("CantRemoveDefaultLang"), Ui.LastMessage);

            Ui.Click(form, "buttonDefLang");
            Assert.Equal("Exit", Ui.Run(() => Ui.Get<MenuItem>(Ui.Window(), "menuItemExit").Text));
            Select(form, "listBoxLanguage", "Italiano");
            Ui.Click(form, "buttonRemoveLang");
            Assert.DoesNotContain("Italiano", XmlManagement.GetNameLanguages());
            Assert.False(File.Exists(Path.Combine(Ui.App, "Languages", "Italiano.xml")));
        }

        [Fact]
        public void Devices_ListedFromRegistryAndChangeSaved()
        {
            ConfigForm form = Settings(5);
            // Both device names come from the registry, with the first one selected.
            Assert.Equal(new[] { "Built-in microphone", "Headset microphone" }, Items(form, "listBoxInput").ToArray());
            Assert.Equal("Built-in microphone", Ui.Run(() => Ui.Get<ListBox>(form, "listBoxInput").SelectedItem));

            Select(form, "listBoxInput", "Headset microphone");
            Select(form, "listBoxOutput", "Loudspeaker");
            Ui.Click(form, "buttonOkDevice");
            // The index of the chosen item, 1, is saved; both keys go back to "0" so later tests
            // see the first device.
            Assert.Equal("1", RegistryManage.GetRegKey(RegistryManage.MainRegkey, "inputDeviceId"));
            Assert.Equal("1", RegistryManage.GetRegKey(RegistryManage.MainRegkey, "outputDeviceId"));
            RegistryManage.SetRegKey("inputDeviceId", "0");
            RegistryManage.SetRegKey("outputDeviceId", "0");
        }

        [Fact]
        public void Lines_ListedFromRegistryAndChangeSaved()
        {
            ConfigForm form = Settings(6);
            // Lines come from the registry like devices; lineId is saved as the index 1 and reset
            // to "0" afterwards.
            Assert.Equal(new[] { "GSM line 1", "GSM line 2" }, Items(form, "listBoxLines").ToArray());
            Assert.Equal("GSM line 1", Ui.Run(() => Ui.Get<ListBox>(form, "listBoxLines").SelectedItem));

            Select(form, "listBoxLines", "GSM line 2");
            Ui.Click(form, "buttonOkLines");
            Assert.Equal("1", RegistryManage.GetRegKey(RegistryManage.MainRegkey, "lineId"));
            RegistryManage.SetRegKey("lineId", "0");
        }
    }
}
