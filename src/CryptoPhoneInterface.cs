/*
 * Runs the phone's main window as one lazily created instance. Building it reads every setting
 * from the XML settings file into Configuration, applies language and theme, fills the last-calls
 * menu from the history file, and loads audio devices and phone lines. On load, a valid licence
 * starts the engine, which enables the green button and creates the key hook. Clicks, hook keys
 * and last-call entries lead to Call and HangUp, which hand the work to ExternalDllManager, while
 * engine events come back through ChangeInformationLabel. The green-button state decides what Call
 * does, and a non-null key hook marks a running engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace alnolio
{
    /// <summary>
    /// Finestra principale: il compositore del numero, i tasti verde e rosso, lo stato della
    /// chiamata, il lucchetto e i due menu (impostazioni a sinistra, ultime chiamate a destra)
    /// </summary>
    public partial class CryptoPhoneInterface : Form
    {
        #region Enums
        /// <summary>
        /// Screen kind, chosen in the constructor from the primary screen's size.
        /// </summary>
        public enum TypeOfPhoneEnum
        {
            PocketPcPhone,
            PocketPcPhoneVGA,
            PocketPcPhoneSquare,
            PocketPcPhoneSquareVGA
        }

        /// <summary>
        /// Cast to int when passed to MakeCall, so Insecure is 0 and Secure is 1.
        /// </summary>
        public enum CallSecurityEnum
        {
            Insecure = 0,
            Secure
        }

        /// <summary>
        /// What the green button does; Disable also greys out the call picture.
        /// </summary>
        public enum GreenButtonFunction
        {
            Call,
            Answer,
            Disable
        }
        #endregion

        #region Fields
        /// <summary>
        /// Set on the first read of Instance.
        /// </summary>
        private static CryptoPhoneInterface _instance;
        private static TypeOfPhoneEnum _typeOfPhone;
        /// <summary>
        /// Disabled until the engine starts behind a valid licence
        /// </summary>
        private GreenButtonFunction _greenButton = GreenButtonFunction.Disable;
        private CallSecurityEnum _callSecure = CallSecurityEnum.Insecure;
        /// <summary>
        /// Created only once the engine has started; while it is null, HangUp and Closing have no
        /// engine to stop.
        /// </summary>
        private KeyHook _keyHook;
        #endregion

        #region Constructor
        /// <summary>
        /// Il percorso del programma, fissato una volta
        /// </summary>
        static CryptoPhoneInterface()
        {
            // Runs before the first instance is built, so AbPath is ready for the config file path
            // and every path derived from it.
            Configuration.AbPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        private CryptoPhoneInterface()
        {
            InitializeComponent();

            // The Pocket PC screen kind, told from the screen's size
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // Example: 240x240 is square and under 480, so PocketPcPhoneSquare; 480x640 is not
            // square and at least 480 wide, so PocketPcPhoneVGA.
            if (screen.Width == screen.Height)
                _typeOfPhone = screen.Width >= 480 ? TypeOfPhoneEnum.PocketPcPhoneSquareVGA : TypeOfPhoneEnum.PocketPcPhoneSquare;
            else
                _typeOfPhone = screen.Width >= 480 ? TypeOfPhoneEnum.PocketPcPhoneVGA : TypeOfPhoneEnum.PocketPcPhone;

            // Must be set before the Set methods, since each reads this file through ReadSetting.
            Configuration.ConfigFile = Path.Combine(Configuration.AbPath, "Config.xml");
            SetSound();
            SetApp();
            SetHistoryParams();
            SetLanguage();
            RefreshGUI();
            // Needs HistoryCallFile, which SetHistoryParams has just set; the file lists calls
            // oldest first, so the newest ends on top of the menu.
            AddLastCallIntoRightMenu(XmlManagement.GetHistoryCalls(Configuration.HistoryCallFile));

            // The current line is set before the available list, so SetAvailableLines can fill in
            // the selected line's description.
            DeviceIO.SetCurrentDevices();
            DeviceIO.SetAvailableDevices();
            Lines.SetCurrentLine();
            Lines.SetAvailableLines();
        }

        public static CryptoPhoneInterface Instance
        {
            get
            {
                // Static members such as ClearLastCallMenu go through here, so they build the
                // window if it does not exist yet.
                if (_instance == null) _instance = new CryptoPhoneInterface();
                return _instance;
            }
        }

        public static TypeOfPhoneEnum TypeOfPhone
        {
            get { return _typeOfPhone; }
        }
        #endregion

        #region Start & exit
        /// <summary>
        /// Only a valid licence starts the engine; otherwise the licence screen opens and calls
        /// are not possible. A licence saved there counts from the next start.
        /// </summary>
        private void CryptoPhoneInterface_Load(object sender, EventArgs e)
        {
            ExternalDllManager.getIMSItoReg();
            // Without a valid licence, the green button stays disabled and no key hook exists, so
            // neither button reaches the engine.
            if (License.VerifyLicense())
            {
                StartEngine();
            }
            else
            {
                labelStatus.Text = Configuration.GetLanguageString("CallNotAllowed");
                new LicenseForm().Show();
            }
        }

        /// <summary>
        /// Avvia il motore e il tasto F3/F4
        /// </summary>
        internal void StartEngine()
        {
            // If the engine does not start, nothing changes: the button stays disabled and the
            // status text keeps its old value.
            if (ExternalDllManager.InizializeDll())
            {
                _keyHook = new KeyHook();
                SetGreenButton(GreenButtonFunction.Call);
                labelStatus.Text = Configuration.GetLanguageString("StatusReady");
            }
        }

        private void CryptoPhoneInterface_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shuts the engine down only if StartEngine got that far, waiting on WaitReaderEnd
            // after asking for the shutdown.
            if (_keyHook != null)
            {
                _keyHook.Stop();
                ExternalDllManager.shutDownDLL();
                ExternalDllManager.WaitReaderEnd();
            }
            // Runs whether or not the engine started.
            KeepAlive.StopTouch();
            // Empties the history file but keeps its root element, so it still loads at the next
            // start.
            if (Configuration.ClearHistoryOnExit)
                XmlManagement.EmptyXMLFile(Configuration.HistoryCallFile);
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Calls
        /// <summary>
        /// Green button: dials the typed number asking for a secure call, or answers the offering
        /// call. Also called by KeyHook from the key hook's thread.
        /// </summary>
        public void Call(object sender, EventArgs e)
        {
            // The key hook calls from its own thread; Invoke reruns this method on the UI thread
            // and blocks until it ends.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(Call), sender, e);
                return;
            }
            switch (_greenButton)
            {
                case GreenButtonFunction.Call:
                    // With an empty number, nothing is dialled or recorded.
                    if (textBoxNumber.Text.Length == 0) return;
                    // Every outgoing call asks for the secure mode, passed as 1.
                    ExternalDllManager.MakeCall(textBoxNumber.Text, (int)CallSecurityEnum.Secure);
                    // The file gets the call only while SaveHistory is on, with an empty name, but
                    // the menu entry below is added either way, as a one-element array so it lands
                    // on top.
                    XmlManagement.AddXmlHistoryCall(Configuration.HistoryCallFile, "", textBoxNumber.Text, "OutCall");
                    XmlManagement.CallHistoryInformation call = new XmlManagement.CallHistoryInformation();
                    call.Number = textBoxNumber.Text;
                    call.Type = "OutCall";
                    AddLastCallIntoRightMenu(new XmlManagement.CallHistoryInformation[1] { call });
                    break;
                case GreenButtonFunction.Answer:
                    // CallAnswerState is set after answering; with Disable, the switch does
                    // nothing.
                    ExternalDllManager.answerOfferingCall();
                    ExternalDllManager.CallAnswerState = true;
                    break;
            }
        }

        /// <summary>
        /// Red button. Also called by KeyHook from the key hook's thread.
        /// </summary>
        public void HangUp(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(HangUp), sender, e);
                return;
            }
            // Before StartEngine succeeds, the red button is ignored.
            if (_keyHook != null)
                ExternalDllManager.endConnection();
        }

        /// <summary>
        /// Applies one engine event: text, button role, security and padlock. It touches controls
        /// without marshalling, so it must run on the UI thread.
        /// </summary>
        public void ChangeInformationLabel(CallStatusResult callStatus)
        {
            labelStatus.Text = callStatus.CallStatus;
            SetGreenButton(callStatus.GreenButton);
            _callSecure = callStatus.CallSecure;
            ShowPadlock();
        }

        private void SetGreenButton(GreenButtonFunction function)
        {
            _greenButton = function;
            // Both Call and Answer enable the picture; only Disable greys it out.
            pictureCall.Enabled = function != GreenButtonFunction.Disable;
        }
        #endregion

        #region Right menu
        /// <summary>
        /// One entry per call, the newest on top; choosing one calls its number
        /// </summary>
        public void AddLastCallIntoRightMenu(XmlManagement.CallHistoryInformation[] calls)
        {
            // Each entry is inserted at index 0, so the last call in the array ends up first: A,
            // B, C gives C, B, A.
            foreach (XmlManagement.CallHistoryInformation call in calls)
            {
                MenuItemCall item = new MenuItemCall();
                item.NameCalled = call.Name;
                item.TelephoneNumber = call.Number;
                // Tag keeps the call type; the text shows the name, or the number when there is no
                // name.
                item.Tag = call.Type;
                item.Text = String.IsNullOrEmpty(call.Name) ? call.Number : call.Name;
                item.Click += new EventHandler(menuItemCall_Click);
                menuItemLastCalls.MenuItems.Add(0, item);
            }
        }

        public static void ClearLastCallMenu()
        {
            Instance.menuItemLastCalls.MenuItems.Clear();
        }

        private void menuItemCall_Click(object sender, EventArgs e)
        {
            // Entries are ignored unless the green button is in Call mode, for example during an
            // offering call or before the engine starts.
            if (_greenButton != GreenButtonFunction.Call) return;
            textBoxNumber.Text = ((MenuItemCall)sender).TelephoneNumber;
            Call(sender, e);
        }
        #endregion

        #region Settings
        /// <summary>
        /// Loads and parses the whole settings file on every read.
        /// </summary>
        private static string ReadSetting(string query)
        {
            return XmlManagement.ReadElement(query, Configuration.ConfigFile);
        }

        public static void SetSound()
        {
            // bool.Parse accepts only True or False, in any case, and throws otherwise;
            // RingWaveSelected holds every setting of the selected ringtone's entry.
            Configuration.Mute = bool.Parse(ReadSetting(XmlManagement.queryStruct.queryAudioMute));
            Configuration.RingWaveSelected = XmlManagement.GetRingtoneParams(ReadSetting(XmlManagement.queryStruct.querySoundWaveSelected));
        }

        /// <summary>
        /// Auto start registers or unregisters the program in the start-up folder at once; auto
        /// answer reaches the engine through InizializeDll at the next start.
        /// </summary>
        public static void SetApp()
        {
            Configuration.AutoAns = bool.Parse(ReadSetting(XmlManagement.queryStruct.queryAppAutoAns));
            Configuration.AutoStart = bool.Parse(ReadSetting(XmlManagement.queryStruct.queryAppAutoStart));
            // Path.Combine returns the setting itself when it is a rooted path; otherwise the
            // result is a folder under the program folder.
            Configuration.AutoStartFolder = Path.Combine(Configuration.AbPath, ReadSetting(XmlManagement.queryStruct.queryAppAutoStartFolder));
            Configuration.AppName = ReadSetting(XmlManagement.queryStruct.queryAppName);

            string shortcut = Path.Combine(Configuration.AutoStartFolder, Configuration.AppName + ".lnk");
            if (Configuration.AutoStart)
            {
                string target = "\"" + Assembly.GetExecutingAssembly().Location + "\"";
                Directory.CreateDirectory(Configuration.AutoStartFolder);
                // Writes a shortcut of the form length#target: for \a.exe the quoted target is 8
                // characters, giving 8#"\a.exe".
                File.WriteAllText(shortcut, target.Length + "#" + target);
            }
            else if (File.Exists(shortcut))
            {
                // With auto start off, an existing shortcut is removed; a missing one is left
                // alone.
                File.Delete(shortcut);
            }
        }

        public static void SetHistoryParams()
        {
            Configuration.SaveHistory = bool.Parse(ReadSetting(XmlManagement.queryStruct.queryHistorySave));
            Configuration.ClearHistoryOnExit = bool.Parse(ReadSetting(XmlManagement.queryStruct.queryHistoryAutoClear));
            // Relative to the program folder, like the other configured paths.
            Configuration.HistoryCallFile = Path.Combine(Configuration.AbPath, ReadSetting(XmlManagement.queryStruct.queryHistoryFile));
        }

        /// <summary>
        /// Loads the selected language and relabels the window and its menus
        /// </summary>
        public void SetLanguage()
        {
            Configuration.LangSelected = ReadSetting(XmlManagement.queryStruct.queryLanguageSelected);
            // The file name comes from the selected language's entry in the settings file and is
            // appended to the Languages folder path.
            Configuration.langStrings = XmlManagement.GetLanguageStrings(XmlManagement.GetLanguagesPath() + XmlManagement.GetLangParams(Configuration.LangSelected)[Configuration.langParams.File]);

            // The labels come from the strings just loaded, so they must follow the line above.
            menuItemLeft.Text = Configuration.GetLanguageString("MenuLeft");
            menuItemSettings.Text = Configuration.GetLanguageString("MenuSettings");
            menuItemSound.Text = Configuration.GetLanguageString("MenuSound");
            menuItemApp.Text = Configuration.GetLanguageString("MenuApp");
            menuItemHistory.Text = Configuration.GetLanguageString("MenuHistory");
            menuItemTheme.Text = Configuration.GetLanguageString("MenuTheme");
            menuItemLanguage.Text = Configuration.GetLanguageString("MenuLanguage");
            menuItemDevices.Text = Configuration.GetLanguageString("MenuDevices");
            menuItemLines.Text = Configuration.GetLanguageString("MenuLines");
            menuItemHelp.Text = Configuration.GetLanguageString("MenuHelp");
            menuItemLicense.Text = Configuration.GetLanguageString("MenuLicense");
            menuItemAbout.Text = Configuration.GetLanguageString("MenuAbout");
            menuItemExit.Text = Configuration.GetLanguageString("MenuExit");
            menuItemLastCalls.Text = Configuration.GetLanguageString("MenuLastCalls");
            labelNumber.Text = Configuration.GetLanguageString("LabelNumber");
        }

        /// <summary>
        /// Loads the selected theme and repaints the window with its colours and images
        /// </summary>
        public void RefreshGUI()
        {
            Configuration.ThemeSelected = ReadSetting(XmlManagement.queryStruct.queryThemeSelected);
            Dictionary<string, string> theme = XmlManagement.GetThemeParams(Configuration.ThemeSelected);
            // Ends with a separator because ThemeImage's file name is appended by plain
            // concatenation.
            Configuration.RootPathImages = Path.Combine(Configuration.AbPath, theme[Configuration.themeParams.Path]) + Path.DirectorySeparatorChar;
            Configuration.Extension = theme[Configuration.themeParams.Extension];
            // Each colour is an R,G,B string; a malformed one throws here.
            Configuration.AppBackgroundColor = XmlManagement.ParseColor(theme[Configuration.themeParams.BackgroundColor]);
            Configuration.FormBackgroundColor = XmlManagement.ParseColor(theme[Configuration.themeParams.TabBackgroundColor]);
            Configuration.ButtonBackgroundColor = XmlManagement.ParseColor(theme[Configuration.themeParams.ButtonBackgroundColor]);
            Configuration.ButtonTextColor = XmlManagement.ParseColor(theme[Configuration.themeParams.ButtonTextColor]);
            Configuration.LabelTextColor = XmlManagement.ParseColor(theme[Configuration.themeParams.LabelTextColor]);

            this.BackColor = Configuration.AppBackgroundColor;
            ChangeColorControls.ResizeChangeColorFormControls(this.Controls);
            pictureCall.Image = ThemeImage("call");
            pictureHangUp.Image = ThemeImage("hangup");
            // Comes last, so the padlock is redrawn with the new theme's images.
            ShowPadlock();
        }

        /// <summary>
        /// Lucchetto chiuso per una chiamata sicura, aperto altrimenti
        /// </summary>
        private void ShowPadlock()
        {
            // Reads _callSecure, which ChangeInformationLabel sets just before calling this.
            picturePadlock.Image = ThemeImage(_callSecure == CallSecurityEnum.Secure ? "padlockclose" : "padlockopen");
        }

        private static Image ThemeImage(string image)
        {
            // Loads a new Bitmap from disk on each call; for call, theme Blue and extension .png,
            // the path is the theme folder plus call_Blue.png.
            return new Bitmap(Configuration.RootPathImages + XmlManagement.ThemeImage(image, Configuration.ThemeSelected, Configuration.Extension));
        }
        #endregion

        #region Left menu
        private void menuItemSettingsTab_Click(object sender, EventArgs e)
        {
            // The item's index in the Settings submenu picks the tab: Sounds is 0 and Lines is 6.
            new ConfigForm(menuItemSettings.MenuItems.IndexOf((MenuItem)sender)).Show();
        }

        private void menuItemHelp_Click(object sender, EventArgs e)
        {
            new Presentation().Show();
        }

        private void menuItemLicense_Click(object sender, EventArgs e)
        {
            new LicenseForm().Show();
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            new About().Show();
        }
        #endregion
    }
}
