/*
 * Tests of the main phone window, driven through the Ui helper. Each test gets the window from
 * Ui.Window and types into its controls. It then either calls its handlers directly or feeds
 * engine events as text lines through Ui.Line. The checks cover the status text, the shown message
 * keys, the call history file on disk, the last-calls menu and private fields read by name. The
 * tests share static Configuration values and the history file. The xUnit collection attribute
 * keeps tests in the "Window" collection from running in parallel with each other.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using alnolio;
using Xunit;

namespace alnolio.Tests
{
    /// <summary>
    /// The main window: start, calls, the engine's events, keys, the right menu, the screens
    /// of the left menu and exit
    /// </summary>
    [Collection("Window")]
    public class WindowTests
    {
        /// <summary>
        /// The number is set and the Call handler runs inside one Ui.Run, so the text box already
        /// holds the number when Call reads it. The handler gets null sender and null arguments.
        /// The window is returned without waiting, and callers check the outcome themselves.
        /// </summary>
        static CryptoPhoneInterface Dial(string number)
        {
            CryptoPhoneInterface window = Ui.Window();
            Ui.Mark();
            Ui.Run(() => { Ui.Get<TextBox>(window, "textBoxNumber").Text = number; window.Call(null, null); });
            return window;
        }

        /// <summary>
        /// Ui.Mark comes before the handler, and the Ui.Shown check afterwards expects the "DLLLHU"
        /// key.
        /// </summary>
        static void HangUp(CryptoPhoneInterface window)
        {
            Ui.Mark();
            Ui.Run(() => window.HangUp(null, null));
            Assert.True(Ui.Shown("DLLLHU"));
        }

        /// <summary>
        /// Reads the history file again on every call, so a test can compare counts taken before
        /// and after an action.
        /// </summary>
        static XmlManagement.CallHistoryInformation[] History()
        {
            return XmlManagement.GetHistoryCalls(Configuration.HistoryCallFile);
        }

        /// <summary>
        /// Looks up the last-calls menu by field name, through Ui.Get.
        /// </summary>
        static MenuItem LastCalls(CryptoPhoneInterface window)
        {
            return Ui.Get<MenuItem>(window, "menuItemLastCalls");
        }

        [Fact]
        public void Start_LoadsSettingsAndOpensLicenceScreenWhenLicenceRefused()
        {
            // The licence screen, the green-button state and the refusal message are read from
            // values Ui gathered while the window started.
            CryptoPhoneInterface window = Ui.Window();

            Assert.NotNull(Ui.LicenceScreenAtStart);
            Assert.False(Ui.GreenEnabledBeforeEngine);
            Assert.Contains(Ui.Text("NotValidLicense"), Ui.Messages);
            Ui.Run(() =>
            {
                Assert.Equal(Color.FromArgb(190, 30, 30), window.BackColor);
                Assert.Equal("Exit", Ui.Get<MenuItem>(window, "menuItemExit").Text);
                Assert.Equal("RingRing", Configuration.RingWaveSelected[Configuration.ringtoneParams.Name]);
                Assert.Equal(4, Configuration.DevicesInfo.Count);
                Assert.Equal("GSM line 1", Configuration.LineSelected.lineSel.lineDescription);
                Assert.True(Ui.Get<PictureBox>(window, "pictureCall").Enabled);
            });
        }

        [Fact]
        public void Call_DialsLogsFollowsEngineAndKeepsSecureCallAlive()
        {
            // Takes the history count before dialling an empty number. The equal count afterwards
            // shows that an empty number writes no history entry.
            int logged = Ui.Run(() => { Ui.Window(); return History().Length; });
            Dial("");
            Assert.Equal(logged, History().Length);

            CryptoPhoneInterface window = Dial("5550101");
            Assert.True(Ui.Shown("DLLCalling"));
            XmlManagement.CallHistoryInformation call = History().Last();
            Assert.Equal("5550101", call.Number);
            Assert.Equal("OutCall", call.Type);
            // The newest call appears as item 0 of the last-calls menu, as a MenuItemCall that
            // holds the dialled number.
            Assert.Equal("5550101", Ui.Run(() => ((MenuItemCall)LastCalls(window).MenuItems[0]).TelephoneNumber));

            // The "answer" line stands in for the far end picking up. After it, the private
            // _callSecure field must read Secure and KeepAlive.TouchAlive must be true. Both the
            // status and TouchAlive are checked again after hanging up.
            Ui.Line("answer");
            Assert.True(Ui.Shown("DLLConnected"));
            Assert.Equal(CryptoPhoneInterface.CallSecurityEnum.Secure, Ui.Run(() => Ui.Get<CryptoPhoneInterface.CallSecurityEnum>(window, "_callSecure")));
            Assert.True(KeepAlive.TouchAlive);

            HangUp(window);
            Assert.Equal(Ui.Text("DLLLHU"), Ui.Status());
            Assert.False(KeepAlive.TouchAlive);
        }

        [Fact]
        public void IncomingCall_RingsShowsContactAndIsAnswered()
        {
            CryptoPhoneInterface window = Ui.Window();
            // Mute is set to false before the ring; the check below expects a ringtone object in
            // ExternalDllManager's static playRingTone field.
            Configuration.Mute = false;
            Ui.Mark();
            Ui.Line("ring 5551234");
            // Ui.WaitFor polls until the status shows the contact name, a space and the number.
            // The history entry and the menu text use the contact name for this known number.
            Assert.True(Ui.WaitFor(() => Ui.Status() == "Mario Rossi 5551234"));
            Assert.NotNull(Ui.Get<Ringtone>(typeof(ExternalDllManager), "playRingTone"));
            Assert.Equal(CryptoPhoneInterface.GreenButtonFunction.Answer, Ui.Run(() => Ui.Get<CryptoPhoneInterface.GreenButtonFunction>(window, "_greenButton")));
            XmlManagement.CallHistoryInformation call = History().Last();
            Assert.Equal(new[] { "Mario Rossi", "5551234", "InCall" }, new[] { call.Name, call.Number, call.Type });
            Assert.Equal("Mario Rossi", Ui.Run(() => LastCalls(window).MenuItems[0].Text));

            // While the green button is in its Answer role, the same Call handler answers the
            // call, and the ringtone field must then be null.
            Ui.Run(() => window.Call(null, null));
            Assert.True(Ui.Shown("DLLConnected"));
            Assert.Null(Ui.Get<Ringtone>(typeof(ExternalDllManager), "playRingTone"));
            HangUp(window);
        }

        [Fact]
        public void IncomingCall_UnknownCallerWhoHangsUpGivesMissedCall()
        {
            Ui.Window();
            Ui.Line("ring 5550000");
            // For a number with no contact, the status is the "DLLCallerID" text, a space and the
            // number. The menu item text is the bare number.
            Assert.True(Ui.WaitFor(() => Ui.Status() == Ui.Text("DLLCallerID") + " 5550000"));
            Assert.Equal("5550000", Ui.Run(() => LastCalls(Ui.Window()).MenuItems[0].Text));

            Ui.Line("hangup");
            // After the caller hangs up unanswered, the last message must begin with the
            // "NotAnswerMessage" text, followed directly by the number and a space.
            Assert.True(Ui.WaitFor(() => Ui.LastMessage != null && Ui.LastMessage.StartsWith(Ui.Text("NotAnswerMessage") + "5550000 ")));
        }

        [Fact]
        public void Disconnect_EachReasonShowsItsOwnText()
        {
            Ui.Window();
            // Each row pairs a reason word sent after "hangup" with the text key expected for it,
            // for example "BUSY" with "DLLHuBusy".
            string[,] reasons = {
                { "NORMAL", "DLLHuNormal" }, { "REJECT", "DLLHuReject" }, { "PICKUP", "DLLHuPickup" },
                { "FORWARDED", "DLLHuForwarded" }, { "BUSY", "DLLHuBusy" }, { "NOANSWER", "DDLHuNoAnsewer" },
                { "BADADDRESS", "DDLHuBadAdress" }, { "UNREACHABLE", "DDLHuUnreachable" }, { "CONGESTION", "DDLHuCongestion" },
                { "UNAVAIL", "DDLHuUnavailable" }, { "INCOMPATIBLE", "DDLHuIncompatible" }, { "NODIALTONE", "DDLHuNoDialTone" } };
            for (int i = 0; i < reasons.GetLength(0); i++)
            {
                // Mark is repeated on each pass. The reason word is passed as the assertion
                // message, so a failure names the row that broke.
                Ui.Mark();
                Ui.Line("hangup " + reasons[i, 0]);
                Assert.True(Ui.Shown(reasons[i, 1]), reasons[i, 0]);
                Assert.True(Ui.WaitFor(() => Ui.Status() == Ui.Text(reasons[i, 1])), reasons[i, 0]);
            }
        }

        [Fact]
        public void HardwareKeys_F3CallsAndF4HangsUp()
        {
            CryptoPhoneInterface window = Ui.Window();
            Ui.Run(() => Ui.Get<TextBox>(window, "textBoxNumber").Text = "5550303");
            Ui.Mark();
            // 114 and 115 are the Windows virtual-key codes for F3 and F4.
            Ui.Line("key 114");
            Assert.True(Ui.Shown("DLLCalling"));
            Assert.Equal("5550303", History().Last().Number);

            Ui.Mark();
            Ui.Line("key 115");
            Assert.True(Ui.Shown("DLLLHU"));
        }

        [Fact]
        public void LastCalls_ChoosingOneCallsItAndDeletingHistoryEmptiesIt()
        {
            CryptoPhoneInterface window = Dial("5550404");
            HangUp(window);
            // Clearing the box means that the number found in it later can only have been written
            // by the menu item click.
            Ui.Run(() => Ui.Get<TextBox>(window, "textBoxNumber").Text = "");
            // The last-calls menu holds one item per history entry.
            Assert.Equal(History().Length, Ui.Run(() => LastCalls(window).MenuItems.Count));

            Ui.Mark();
            Ui.Run(() => LastCalls(window).MenuItems[0].PerformClick());
            Assert.True(Ui.Shown("DLLCalling"));
            Assert.Equal("5550404", Ui.Run(() => Ui.Get<TextBox>(window, "textBoxNumber").Text));
            HangUp(window);

            // A ConfigForm is built with argument 2. Its delete-history button must empty both the
            // history file and the last-calls menu.
            ConfigForm settings = Ui.Run(() => new ConfigForm(2));
            Ui.Click(settings, "buttonDeleteHistory");
            Assert.Empty(History());
            Assert.Equal(0, Ui.Run(() => LastCalls(window).MenuItems.Count));
        }

        [Fact]
        public void LeftMenu_OpensEachSettingsTabHelpAndAbout()
        {
            CryptoPhoneInterface window = Ui.Window();
            Ui.Run(() =>
            {
                MenuItem settings = Ui.Get<MenuItem>(window, "menuItemSettings");
                // Items 0 to 6 of the settings menu each open a ConfigForm whose tabConfig
                // selection equals the item index. Each form is closed before the next click.
                for (int tab = 0; tab < 7; tab++)
                {
                    settings.MenuItems[tab].PerformClick();
                    ConfigForm form = Ui.Find<ConfigForm>();
                    Assert.Equal(tab, Ui.Get<TabControl>(form, "tabConfig").SelectedIndex);
                    form.Close();
                }

                Ui.Get<MenuItem>(window, "menuItemHelp").PerformClick();
                Presentation help = Ui.Find<Presentation>();
                // The image sizes confirm that each picture box on the help and about screens has
                // an image loaded.
                Assert.Equal(new Size(48, 48), Ui.Get<PictureBox>(help, "pictureUseCall").Image.Size);
                Assert.Equal(new Size(178, 38), Ui.Get<PictureBox>(help, "pictureTitle").Image.Size);
                Assert.NotEmpty(Ui.Get<Label>(help, "labelConf9").Text);
                help.Close();

                Ui.Get<MenuItem>(window, "menuItemAbout").PerformClick();
                About about = Ui.Find<About>();
                Assert.Equal(new Size(150, 150), Ui.Get<PictureBox>(about, "pictureBox1").Image.Size);
                about.Close();
            });
        }

        [Fact]
        public void LicenceScreen_ShowsSimCodeRefusesWrongLengthAndSavesNewLicence()
        {
            CryptoPhoneInterface window = Ui.Window();
            LicenseForm form = Ui.Run(() => { Ui.Get<MenuItem>(window, "menuItemLicense").PerformClick(); return Ui.Find<LicenseForm>(); });
            // The label shows the SIM code that the test setup provides.
            Assert.Equal("199813993876790", Ui.Run(() => Ui.Get<Label>(form, "LabelImsiCode").Text));

            // Filling only the first of the six boxes is refused with the length message.
            Ui.Run(() => Ui.Get<TextBox>(form, "TextBoxLicense1").Text = "ABCDE");
            Ui.Click(form, "ButtonSave");
            Assert.Equal(Ui.Text("LicenseLenghtNotValid"), Ui.LastMessage);

            // With all six boxes filled, the 30 characters are joined and written to
            // System/License.xml under the App folder. The licence is still refused, as the
            // not-valid message shows.
            Ui.Run(() => { for (int i = 2; i <= 6; i++) Ui.Get<TextBox>(form, "TextBoxLicense" + i).Text = "ABCDE"; });
            Ui.Click(form, "ButtonSave");
            Assert.Equal(String.Concat(Enumerable.Repeat("ABCDE", 6)), XmlManagement.ReadElement("/License", Path.Combine(Ui.App, "System", "License.xml")));
            Assert.Equal(Ui.Text("NotValidLicense"), Ui.LastMessage);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Exit_ShutsEngineDownAndDeletesHistoryWhenSet()
        {
            CryptoPhoneInterface window = Dial("5550505");
            Assert.True(Ui.Shown("DLLCalling"));
            // The engine's reader thread is captured before exit, so it can still be checked once
            // the window is disposed.
            Thread reader = Ui.Get<Thread>(typeof(ExternalDllManager), "_readerThread");
            // With ClearHistoryOnExit set, the exit must delete the history entry that Dial just
            // wrote.
            Configuration.ClearHistoryOnExit = true;

            Ui.Run(() => Ui.Get<MenuItem>(window, "menuItemExit").PerformClick());

            Assert.True(window.IsDisposed);
            Assert.False(reader.IsAlive);
            Assert.Empty(History());
            // SetHistoryParams runs on the UI side after the exit checks.
            Ui.Run(() => CryptoPhoneInterface.SetHistoryParams());
        }
    }
}
