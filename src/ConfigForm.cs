/*
 * Shows a seven-page settings dialog for sound, application start and answer, call history, theme,
 * language, audio devices and lines, and persists the choices. The constructor builds the
 * controls, opens the requested page and fills every control from Configuration. On Load,
 * ResizeForm fits and recolours the pages. The Ok, Default and Open buttons on all pages share one
 * handler per role, and each handler branches on the sender's Name string, so renaming a button
 * breaks its branch. Settings go to Configuration.ConfigFile through XmlManagement, or to the
 * registry, DeviceIO and Lines, and are then applied through CryptoPhoneInterface or followed by a
 * restart notice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.IO;

using Microsoft.WindowsMobile.Status;

namespace alnolio
{
	public class ConfigForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static, so every instance of the form shares it. PlayRingTone assigns it on Play and
        /// calls StopRing on it on Stop. Which branch runs is decided only by the preview button's
        /// text.
        /// </summary>
        private static Ringtone playerRingTone;
        /// <summary>
        /// Values that the Default buttons write back. Remove handlers also use ring, theme and
        /// lang to refuse deleting the built-in entries, so these strings must match the list items
        /// exactly.
        /// </summary>
        private struct _DefaultValues
        {
            static public readonly Boolean mute = true;
            static public readonly String ring = "RingRing";

            static public readonly Boolean saveHistory = true;
            static public readonly Boolean deleteHistory = false;

            static public readonly Boolean autoStart = true;
            static public readonly Boolean autoAns = false;
            static public readonly String theme = "Red";
            static public readonly String lang = "English";
            /// <summary>
            /// Device and line defaults are IDs, not descriptions. The Default handlers compare
            /// them with the current IDs and write the registry only when they differ.
            /// </summary>
            static public readonly Int32 inputDeviceID = 0;
            static public readonly Int32 outputDeviceID = 0;
            static public readonly Int32 lineID = 0;
        }
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TabControl tabConfig;
        private System.Windows.Forms.TabPage tabPageConfig;
        private System.Windows.Forms.TabPage tabPageGraphic;
        private System.Windows.Forms.CheckBox checkBoxAutoAnswer;							 
        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        private System.Windows.Forms.ListBox listBoxThemes;
        private System.Windows.Forms.Label labelDescAutoAns;
        private System.Windows.Forms.Label labelDescAutoStart;
        private System.Windows.Forms.Label labelTitleApp;
        private System.Windows.Forms.Label labelDescThemes;
        private System.Windows.Forms.Label labelTitleThemes;
        private OpenFileDialog openFileDialogTheme;
        private System.Windows.Forms.Button buttonDefApp;
        private System.Windows.Forms.Button buttonCancApp;
        private System.Windows.Forms.Button buttonOkApp;
        private System.Windows.Forms.Button buttonDefGraph;
        private System.Windows.Forms.Button buttonCancGraph;
        private System.Windows.Forms.Button buttonOkGraph;
        private System.Windows.Forms.TabPage tabPageHistory;
        private System.Windows.Forms.Label labelDescClearHist;
        private System.Windows.Forms.CheckBox checkBoxHistAutoClear;
        private System.Windows.Forms.Label labelDescSaveHist;
        private System.Windows.Forms.CheckBox checkBoxHistSave;
        private System.Windows.Forms.Label labelTitleHist;
        private System.Windows.Forms.Button buttonDefHist;
        private System.Windows.Forms.Button buttonCancHist;
        private System.Windows.Forms.Button buttonOkHist;
        private System.Windows.Forms.Button buttonSelectTheme;
        private System.Windows.Forms.TabPage tabPageSounds;
        private System.Windows.Forms.Label labelDescDeleteHist;
        private System.Windows.Forms.Button buttonDeleteHistory;
        private System.Windows.Forms.TabPage tabPageLanguage;
        private System.Windows.Forms.Button buttonDefLang;
        private System.Windows.Forms.Button buttonCancLang;
        private System.Windows.Forms.Button buttonOkLang;
        private System.Windows.Forms.Button buttonSelectLang;
        private System.Windows.Forms.Label labelDescLanguage;
        private System.Windows.Forms.Label labelTitleLanguage;
        private System.Windows.Forms.ListBox listBoxLanguage;
        private System.Windows.Forms.Button buttonDefSound;
        private System.Windows.Forms.Button buttonCancSound;
        private System.Windows.Forms.Button buttonOkSound;
        private System.Windows.Forms.Button buttonSelectSound;
        private System.Windows.Forms.Label labelDescSounds;
        private System.Windows.Forms.ListBox listBoxSounds;
        private System.Windows.Forms.Label labelTitleSounds;
        private System.Windows.Forms.Button buttonPreviewSound;
        private System.Windows.Forms.Button buttonRemoveSound;
        private System.Windows.Forms.Button buttonRemoveLang;
        private System.Windows.Forms.Button buttonRemoveTheme;
        private System.Windows.Forms.CheckBox checkBoxMuteAudio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageDevices;
        private System.Windows.Forms.ListBox listBoxOutput;
        private System.Windows.Forms.ListBox listBoxInput;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelTitleDevices;
        private System.Windows.Forms.Label labelDescDevices;
        private System.Windows.Forms.Button buttonDefDevice;
        private System.Windows.Forms.Button buttonCancDevice;
        private System.Windows.Forms.Button buttonOkDevice;
        private System.Windows.Forms.TabPage tabPageLines;
        private System.Windows.Forms.Button buttonDefLines;
        private System.Windows.Forms.Button buttonCancLines;
        private System.Windows.Forms.Button buttonOkLines;
        private System.Windows.Forms.Label labelDescLines;
        private System.Windows.Forms.ListBox listBoxLines;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelTitleLines;

        #region Constructor & destructors
        /// <summary>
        /// tabSelected is an index in the order the pages are added to tabConfig: 0 Sound, 1 App, 2
        /// History, 3 Theme, 4 Language, 5 Devices, 6 Lines.
        /// </summary>
        public ConfigForm(Int32 tabSelected)
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Must follow InitializeComponent, which creates tabConfig and every control that
            // PrepareForms fills.
            tabConfig.SelectedIndex = tabSelected;
            // Fills the controls from Configuration while building the form, before Load fires
            // ResizeForm.
            PrepareForms();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			// Only the managed container is released here, and only on an explicit Dispose. The
			// static preview player is not touched.
			if (disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region GUI Component initializer
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.tabConfig = new System.Windows.Forms.TabControl();
            this.tabPageSounds = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxMuteAudio = new System.Windows.Forms.CheckBox();
            this.buttonRemoveSound = new System.Windows.Forms.Button();
            this.buttonPreviewSound = new System.Windows.Forms.Button();
            this.buttonDefSound = new System.Windows.Forms.Button();
            this.buttonCancSound = new System.Windows.Forms.Button();
            this.buttonOkSound = new System.Windows.Forms.Button();
            this.buttonSelectSound = new System.Windows.Forms.Button();
            this.labelDescSounds = new System.Windows.Forms.Label();
            this.listBoxSounds = new System.Windows.Forms.ListBox();
            this.labelTitleSounds = new System.Windows.Forms.Label();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDefApp = new System.Windows.Forms.Button();
            this.buttonCancApp = new System.Windows.Forms.Button();
            this.buttonOkApp = new System.Windows.Forms.Button();
            this.labelDescAutoAns = new System.Windows.Forms.Label();
            this.labelDescAutoStart = new System.Windows.Forms.Label();
            this.labelTitleApp = new System.Windows.Forms.Label();
            this.checkBoxAutoAnswer = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDescDeleteHist = new System.Windows.Forms.Label();
            this.buttonDeleteHistory = new System.Windows.Forms.Button();
            this.buttonDefHist = new System.Windows.Forms.Button();
            this.buttonCancHist = new System.Windows.Forms.Button();
            this.buttonOkHist = new System.Windows.Forms.Button();
            this.labelDescClearHist = new System.Windows.Forms.Label();
            this.checkBoxHistAutoClear = new System.Windows.Forms.CheckBox();
            this.labelDescSaveHist = new System.Windows.Forms.Label();
            this.checkBoxHistSave = new System.Windows.Forms.CheckBox();
            this.labelTitleHist = new System.Windows.Forms.Label();
            this.tabPageGraphic = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonRemoveTheme = new System.Windows.Forms.Button();
            this.buttonSelectTheme = new System.Windows.Forms.Button();
            this.buttonDefGraph = new System.Windows.Forms.Button();
            this.buttonCancGraph = new System.Windows.Forms.Button();
            this.buttonOkGraph = new System.Windows.Forms.Button();
            this.labelDescThemes = new System.Windows.Forms.Label();
            this.labelTitleThemes = new System.Windows.Forms.Label();
            this.listBoxThemes = new System.Windows.Forms.ListBox();
            this.tabPageLanguage = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonRemoveLang = new System.Windows.Forms.Button();
            this.buttonDefLang = new System.Windows.Forms.Button();
            this.buttonCancLang = new System.Windows.Forms.Button();
            this.buttonOkLang = new System.Windows.Forms.Button();
            this.buttonSelectLang = new System.Windows.Forms.Button();
            this.labelDescLanguage = new System.Windows.Forms.Label();
            this.labelTitleLanguage = new System.Windows.Forms.Label();
            this.listBoxLanguage = new System.Windows.Forms.ListBox();
            this.tabPageDevices = new System.Windows.Forms.TabPage();
            this.buttonDefDevice = new System.Windows.Forms.Button();
            this.buttonCancDevice = new System.Windows.Forms.Button();
            this.buttonOkDevice = new System.Windows.Forms.Button();
            this.labelDescDevices = new System.Windows.Forms.Label();
            this.listBoxOutput = new System.Windows.Forms.ListBox();
            this.listBoxInput = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelTitleDevices = new System.Windows.Forms.Label();
            this.tabPageLines = new System.Windows.Forms.TabPage();
            this.buttonDefLines = new System.Windows.Forms.Button();
            this.buttonCancLines = new System.Windows.Forms.Button();
            this.buttonOkLines = new System.Windows.Forms.Button();
            this.labelDescLines = new System.Windows.Forms.Label();
            this.listBoxLines = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labelTitleLines = new System.Windows.Forms.Label();
            this.openFileDialogTheme = new System.Windows.Forms.OpenFileDialog();
            this.tabConfig.SuspendLayout();
            this.tabPageSounds.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.tabPageHistory.SuspendLayout();
            this.tabPageGraphic.SuspendLayout();
            this.tabPageLanguage.SuspendLayout();
            this.tabPageDevices.SuspendLayout();
            this.tabPageLines.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.tabPageSounds);
            this.tabConfig.Controls.Add(this.tabPageConfig);
            this.tabConfig.Controls.Add(this.tabPageHistory);
            this.tabConfig.Controls.Add(this.tabPageGraphic);
            this.tabConfig.Controls.Add(this.tabPageLanguage);
            this.tabConfig.Controls.Add(this.tabPageDevices);
            this.tabConfig.Controls.Add(this.tabPageLines);
            this.tabConfig.Location = new System.Drawing.Point(0, 0);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.tabConfig.Size = new System.Drawing.Size(240, 264);
            this.tabConfig.TabIndex = 0;
            // 
            // tabPageSounds
            // 
            this.tabPageSounds.Controls.Add(this.label2);
            this.tabPageSounds.Controls.Add(this.checkBoxMuteAudio);
            this.tabPageSounds.Controls.Add(this.buttonRemoveSound);
            this.tabPageSounds.Controls.Add(this.buttonPreviewSound);
            this.tabPageSounds.Controls.Add(this.buttonDefSound);
            this.tabPageSounds.Controls.Add(this.buttonCancSound);
            this.tabPageSounds.Controls.Add(this.buttonOkSound);
            this.tabPageSounds.Controls.Add(this.buttonSelectSound);
            this.tabPageSounds.Controls.Add(this.labelDescSounds);
            this.tabPageSounds.Controls.Add(this.listBoxSounds);
            this.tabPageSounds.Controls.Add(this.labelTitleSounds);
            this.tabPageSounds.Location = new System.Drawing.Point(0, 0);
            this.tabPageSounds.Name = "tabPageSounds";
            this.tabPageSounds.Size = new System.Drawing.Size(240, 241);
            this.tabPageSounds.Text = "Sound";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 1);
            // 
            // checkBoxMuteAudio
            // 
            this.checkBoxMuteAudio.Location = new System.Drawing.Point(72, 194);
            this.checkBoxMuteAudio.Name = "checkBoxMuteAudio";
            this.checkBoxMuteAudio.Size = new System.Drawing.Size(100, 20);
            this.checkBoxMuteAudio.TabIndex = 35;
            this.checkBoxMuteAudio.Text = "Mute Audio";
            // 
            // buttonRemoveSound
            // 
            this.buttonRemoveSound.Location = new System.Drawing.Point(153, 62);
            this.buttonRemoveSound.Name = "buttonRemoveSound";
            this.buttonRemoveSound.Size = new System.Drawing.Size(75, 17);
            this.buttonRemoveSound.TabIndex = 32;
            this.buttonRemoveSound.Text = "Remove";
            this.buttonRemoveSound.Click += new System.EventHandler(this.RemoveRingtone);
            // 
            // buttonPreviewSound
            // 
            this.buttonPreviewSound.Location = new System.Drawing.Point(153, 38);
            this.buttonPreviewSound.Name = "buttonPreviewSound";
            this.buttonPreviewSound.Size = new System.Drawing.Size(75, 17);
            this.buttonPreviewSound.TabIndex = 28;
            this.buttonPreviewSound.Text = "Play";
            this.buttonPreviewSound.Click += new System.EventHandler(this.PlayRingTone);
            // 
            // buttonDefSound
            // 
            this.buttonDefSound.Location = new System.Drawing.Point(6, 216);
            this.buttonDefSound.Name = "buttonDefSound";
            this.buttonDefSound.Size = new System.Drawing.Size(61, 20);
            this.buttonDefSound.TabIndex = 26;
            this.buttonDefSound.Text = "Default";
            this.buttonDefSound.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancSound
            // 
            this.buttonCancSound.Location = new System.Drawing.Point(184, 216);
            this.buttonCancSound.Name = "buttonCancSound";
            this.buttonCancSound.Size = new System.Drawing.Size(50, 20);
            this.buttonCancSound.TabIndex = 25;
            this.buttonCancSound.Text = "Cancel";
            this.buttonCancSound.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkSound
            // 
            this.buttonOkSound.Location = new System.Drawing.Point(131, 216);
            this.buttonOkSound.Name = "buttonOkSound";
            this.buttonOkSound.Size = new System.Drawing.Size(50, 20);
            this.buttonOkSound.TabIndex = 24;
            this.buttonOkSound.Text = "Ok";
            this.buttonOkSound.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // buttonSelectSound
            // 
            this.buttonSelectSound.Location = new System.Drawing.Point(77, 172);
            this.buttonSelectSound.Name = "buttonSelectSound";
            this.buttonSelectSound.Size = new System.Drawing.Size(90, 18);
            this.buttonSelectSound.TabIndex = 23;
            this.buttonSelectSound.Text = "Open Sound";
            this.buttonSelectSound.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // labelDescSounds
            // 
            this.labelDescSounds.Location = new System.Drawing.Point(2, 97);
            this.labelDescSounds.Name = "labelDescSounds";
            this.labelDescSounds.Size = new System.Drawing.Size(229, 72);
            this.labelDescSounds.Text = "Select the desired ringtone for incoming calls from the list above or open another one selecting a file in the correct format from your device";
            // 
            // listBoxSounds
            // 
            this.listBoxSounds.Location = new System.Drawing.Point(15, 29);
            this.listBoxSounds.Name = "listBoxSounds";
            this.listBoxSounds.Size = new System.Drawing.Size(123, 58);
            this.listBoxSounds.TabIndex = 22;
            // 
            // labelTitleSounds
            // 
            this.labelTitleSounds.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleSounds.Location = new System.Drawing.Point(8, -2);
            this.labelTitleSounds.Name = "labelTitleSounds";
            this.labelTitleSounds.Size = new System.Drawing.Size(225, 20);
            this.labelTitleSounds.Text = "SOUNDS OPTIONS";
            this.labelTitleSounds.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.label1);
            this.tabPageConfig.Controls.Add(this.buttonDefApp);
            this.tabPageConfig.Controls.Add(this.buttonCancApp);
            this.tabPageConfig.Controls.Add(this.buttonOkApp);
            this.tabPageConfig.Controls.Add(this.labelDescAutoAns);
            this.tabPageConfig.Controls.Add(this.labelDescAutoStart);
            this.tabPageConfig.Controls.Add(this.labelTitleApp);
            this.tabPageConfig.Controls.Add(this.checkBoxAutoAnswer);
            this.tabPageConfig.Controls.Add(this.checkBoxAutoStart);
            this.tabPageConfig.Location = new System.Drawing.Point(0, 0);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Size = new System.Drawing.Size(232, 238);
            this.tabPageConfig.Text = "App";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 1);
            // 
            // buttonDefApp
            // 
            this.buttonDefApp.Location = new System.Drawing.Point(6, 216);
            this.buttonDefApp.Name = "buttonDefApp";
            this.buttonDefApp.Size = new System.Drawing.Size(61, 20);
            this.buttonDefApp.TabIndex = 9;
            this.buttonDefApp.Text = "Default";
            this.buttonDefApp.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancApp
            // 
            this.buttonCancApp.Location = new System.Drawing.Point(184, 216);
            this.buttonCancApp.Name = "buttonCancApp";
            this.buttonCancApp.Size = new System.Drawing.Size(50, 20);
            this.buttonCancApp.TabIndex = 8;
            this.buttonCancApp.Text = "Cancel";
            this.buttonCancApp.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkApp
            // 
            this.buttonOkApp.Location = new System.Drawing.Point(131, 216);
            this.buttonOkApp.Name = "buttonOkApp";
            this.buttonOkApp.Size = new System.Drawing.Size(50, 20);
            this.buttonOkApp.TabIndex = 7;
            this.buttonOkApp.Text = "Ok";
            this.buttonOkApp.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // labelDescAutoAns
            // 
            this.labelDescAutoAns.Location = new System.Drawing.Point(7, 153);
            this.labelDescAutoAns.Name = "labelDescAutoAns";
            this.labelDescAutoAns.Size = new System.Drawing.Size(225, 47);
            this.labelDescAutoAns.Text = "Check for auto answer on incoming calls";
            // 
            // labelDescAutoStart
            // 
            this.labelDescAutoStart.Location = new System.Drawing.Point(9, 78);
            this.labelDescAutoStart.Name = "labelDescAutoStart";
            this.labelDescAutoStart.Size = new System.Drawing.Size(225, 44);
            this.labelDescAutoStart.Text = "Check for autostartup at windows boot";
            // 
            // labelTitleApp
            // 
            this.labelTitleApp.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleApp.Location = new System.Drawing.Point(8, -2);
            this.labelTitleApp.Name = "labelTitleApp";
            this.labelTitleApp.Size = new System.Drawing.Size(225, 20);
            this.labelTitleApp.Text = "APPLICATION OPTIONS";
            this.labelTitleApp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkBoxAutoAnswer
            // 
            this.checkBoxAutoAnswer.Location = new System.Drawing.Point(41, 125);
            this.checkBoxAutoAnswer.Name = "checkBoxAutoAnswer";
            this.checkBoxAutoAnswer.Size = new System.Drawing.Size(191, 23);
            this.checkBoxAutoAnswer.TabIndex = 1;
            this.checkBoxAutoAnswer.Text = "Auto answer";
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.Location = new System.Drawing.Point(41, 51);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(175, 20);
            this.checkBoxAutoStart.TabIndex = 0;
            this.checkBoxAutoStart.Text = "Auto start";
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.Controls.Add(this.label3);
            this.tabPageHistory.Controls.Add(this.labelDescDeleteHist);
            this.tabPageHistory.Controls.Add(this.buttonDeleteHistory);
            this.tabPageHistory.Controls.Add(this.buttonDefHist);
            this.tabPageHistory.Controls.Add(this.buttonCancHist);
            this.tabPageHistory.Controls.Add(this.buttonOkHist);
            this.tabPageHistory.Controls.Add(this.labelDescClearHist);
            this.tabPageHistory.Controls.Add(this.checkBoxHistAutoClear);
            this.tabPageHistory.Controls.Add(this.labelDescSaveHist);
            this.tabPageHistory.Controls.Add(this.checkBoxHistSave);
            this.tabPageHistory.Controls.Add(this.labelTitleHist);
            this.tabPageHistory.Location = new System.Drawing.Point(0, 0);
            this.tabPageHistory.Name = "tabPageHistory";
            this.tabPageHistory.Size = new System.Drawing.Size(240, 241);
            this.tabPageHistory.Text = "History";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 1);
            // 
            // labelDescDeleteHist
            // 
            this.labelDescDeleteHist.Location = new System.Drawing.Point(8, 190);
            this.labelDescDeleteHist.Name = "labelDescDeleteHist";
            this.labelDescDeleteHist.Size = new System.Drawing.Size(225, 19);
            this.labelDescDeleteHist.Text = "Delete call history now";
            this.labelDescDeleteHist.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonDeleteHistory
            // 
            this.buttonDeleteHistory.Location = new System.Drawing.Point(65, 162);
            this.buttonDeleteHistory.Name = "buttonDeleteHistory";
            this.buttonDeleteHistory.Size = new System.Drawing.Size(112, 20);
            this.buttonDeleteHistory.TabIndex = 16;
            this.buttonDeleteHistory.Text = "Delete";
            this.buttonDeleteHistory.Click += new System.EventHandler(this.buttonDeleteHistory_Click);
            // 
            // buttonDefHist
            // 
            this.buttonDefHist.Location = new System.Drawing.Point(6, 216);
            this.buttonDefHist.Name = "buttonDefHist";
            this.buttonDefHist.Size = new System.Drawing.Size(61, 20);
            this.buttonDefHist.TabIndex = 12;
            this.buttonDefHist.Text = "Default";
            this.buttonDefHist.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancHist
            // 
            this.buttonCancHist.Location = new System.Drawing.Point(184, 216);
            this.buttonCancHist.Name = "buttonCancHist";
            this.buttonCancHist.Size = new System.Drawing.Size(50, 20);
            this.buttonCancHist.TabIndex = 11;
            this.buttonCancHist.Text = "Cancel";
            this.buttonCancHist.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkHist
            // 
            this.buttonOkHist.Location = new System.Drawing.Point(131, 216);
            this.buttonOkHist.Name = "buttonOkHist";
            this.buttonOkHist.Size = new System.Drawing.Size(50, 20);
            this.buttonOkHist.TabIndex = 10;
            this.buttonOkHist.Text = "Ok";
            this.buttonOkHist.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // labelDescClearHist
            // 
            this.labelDescClearHist.Location = new System.Drawing.Point(0, 117);
            this.labelDescClearHist.Name = "labelDescClearHist";
            this.labelDescClearHist.Size = new System.Drawing.Size(240, 38);
            this.labelDescClearHist.Text = "Delete call history automatically on exit";
            // 
            // checkBoxHistAutoClear
            // 
            this.checkBoxHistAutoClear.Location = new System.Drawing.Point(15, 90);
            this.checkBoxHistAutoClear.Name = "checkBoxHistAutoClear";
            this.checkBoxHistAutoClear.Size = new System.Drawing.Size(218, 24);
            this.checkBoxHistAutoClear.TabIndex = 6;
            this.checkBoxHistAutoClear.Text = "Delete history on exit";
            // 
            // labelDescSaveHist
            // 
            this.labelDescSaveHist.Location = new System.Drawing.Point(0, 67);
            this.labelDescSaveHist.Name = "labelDescSaveHist";
            this.labelDescSaveHist.Size = new System.Drawing.Size(240, 19);
            this.labelDescSaveHist.Text = "Save call history automatically";
            // 
            // checkBoxHistSave
            // 
            this.checkBoxHistSave.Location = new System.Drawing.Point(15, 42);
            this.checkBoxHistSave.Name = "checkBoxHistSave";
            this.checkBoxHistSave.Size = new System.Drawing.Size(222, 24);
            this.checkBoxHistSave.TabIndex = 3;
            this.checkBoxHistSave.Text = "Save History automatically";
            // 
            // labelTitleHist
            // 
            this.labelTitleHist.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleHist.Location = new System.Drawing.Point(8, -2);
            this.labelTitleHist.Name = "labelTitleHist";
            this.labelTitleHist.Size = new System.Drawing.Size(225, 20);
            this.labelTitleHist.Text = "HISTORY OPTIONS";
            this.labelTitleHist.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPageGraphic
            // 
            this.tabPageGraphic.Controls.Add(this.label4);
            this.tabPageGraphic.Controls.Add(this.buttonRemoveTheme);
            this.tabPageGraphic.Controls.Add(this.buttonSelectTheme);
            this.tabPageGraphic.Controls.Add(this.buttonDefGraph);
            this.tabPageGraphic.Controls.Add(this.buttonCancGraph);
            this.tabPageGraphic.Controls.Add(this.buttonOkGraph);
            this.tabPageGraphic.Controls.Add(this.labelDescThemes);
            this.tabPageGraphic.Controls.Add(this.labelTitleThemes);
            this.tabPageGraphic.Controls.Add(this.listBoxThemes);
            this.tabPageGraphic.Location = new System.Drawing.Point(0, 0);
            this.tabPageGraphic.Name = "tabPageGraphic";
            this.tabPageGraphic.Size = new System.Drawing.Size(240, 241);
            this.tabPageGraphic.Text = "Theme";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(223, 1);
            // 
            // buttonRemoveTheme
            // 
            this.buttonRemoveTheme.Location = new System.Drawing.Point(146, 68);
            this.buttonRemoveTheme.Name = "buttonRemoveTheme";
            this.buttonRemoveTheme.Size = new System.Drawing.Size(72, 20);
            this.buttonRemoveTheme.TabIndex = 14;
            this.buttonRemoveTheme.Text = "Remove";
            this.buttonRemoveTheme.Click += new System.EventHandler(this.RemoveTheme);
            // 
            // buttonSelectTheme
            // 
            this.buttonSelectTheme.Location = new System.Drawing.Point(65, 184);
            this.buttonSelectTheme.Name = "buttonSelectTheme";
            this.buttonSelectTheme.Size = new System.Drawing.Size(112, 20);
            this.buttonSelectTheme.TabIndex = 11;
            this.buttonSelectTheme.Text = "Open Theme";
            this.buttonSelectTheme.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonDefGraph
            // 
            this.buttonDefGraph.Location = new System.Drawing.Point(6, 216);
            this.buttonDefGraph.Name = "buttonDefGraph";
            this.buttonDefGraph.Size = new System.Drawing.Size(61, 20);
            this.buttonDefGraph.TabIndex = 8;
            this.buttonDefGraph.Text = "Default";
            this.buttonDefGraph.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancGraph
            // 
            this.buttonCancGraph.Location = new System.Drawing.Point(184, 216);
            this.buttonCancGraph.Name = "buttonCancGraph";
            this.buttonCancGraph.Size = new System.Drawing.Size(50, 20);
            this.buttonCancGraph.TabIndex = 7;
            this.buttonCancGraph.Text = "Cancel";
            this.buttonCancGraph.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkGraph
            // 
            this.buttonOkGraph.Location = new System.Drawing.Point(131, 216);
            this.buttonOkGraph.Name = "buttonOkGraph";
            this.buttonOkGraph.Size = new System.Drawing.Size(50, 20);
            this.buttonOkGraph.TabIndex = 6;
            this.buttonOkGraph.Text = "Ok";
            this.buttonOkGraph.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // labelDescThemes
            // 
            this.labelDescThemes.Location = new System.Drawing.Point(8, 115);
            this.labelDescThemes.Name = "labelDescThemes";
            this.labelDescThemes.Size = new System.Drawing.Size(224, 49);
            this.labelDescThemes.Text = "Select the desidered theme from the list above or open another one from your device";
            // 
            // labelTitleThemes
            // 
            this.labelTitleThemes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleThemes.Location = new System.Drawing.Point(8, -2);
            this.labelTitleThemes.Name = "labelTitleThemes";
            this.labelTitleThemes.Size = new System.Drawing.Size(225, 20);
            this.labelTitleThemes.Text = "GRAPHICS OPTIONS";
            this.labelTitleThemes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listBoxThemes
            // 
            this.listBoxThemes.Location = new System.Drawing.Point(23, 48);
            this.listBoxThemes.Name = "listBoxThemes";
            this.listBoxThemes.Size = new System.Drawing.Size(110, 58);
            this.listBoxThemes.TabIndex = 1;
            // 
            // tabPageLanguage
            // 
            this.tabPageLanguage.Controls.Add(this.label5);
            this.tabPageLanguage.Controls.Add(this.buttonRemoveLang);
            this.tabPageLanguage.Controls.Add(this.buttonDefLang);
            this.tabPageLanguage.Controls.Add(this.buttonCancLang);
            this.tabPageLanguage.Controls.Add(this.buttonOkLang);
            this.tabPageLanguage.Controls.Add(this.buttonSelectLang);
            this.tabPageLanguage.Controls.Add(this.labelDescLanguage);
            this.tabPageLanguage.Controls.Add(this.labelTitleLanguage);
            this.tabPageLanguage.Controls.Add(this.listBoxLanguage);
            this.tabPageLanguage.Location = new System.Drawing.Point(0, 0);
            this.tabPageLanguage.Name = "tabPageLanguage";
            this.tabPageLanguage.Size = new System.Drawing.Size(240, 241);
            this.tabPageLanguage.Text = "Language";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(223, 1);
            // 
            // buttonRemoveLang
            // 
            this.buttonRemoveLang.Location = new System.Drawing.Point(146, 68);
            this.buttonRemoveLang.Name = "buttonRemoveLang";
            this.buttonRemoveLang.Size = new System.Drawing.Size(72, 20);
            this.buttonRemoveLang.TabIndex = 23;
            this.buttonRemoveLang.Text = "Remove";
            this.buttonRemoveLang.Click += new System.EventHandler(this.RemoveLang);
            // 
            // buttonDefLang
            // 
            this.buttonDefLang.Location = new System.Drawing.Point(6, 216);
            this.buttonDefLang.Name = "buttonDefLang";
            this.buttonDefLang.Size = new System.Drawing.Size(61, 20);
            this.buttonDefLang.TabIndex = 20;
            this.buttonDefLang.Text = "Default";
            this.buttonDefLang.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancLang
            // 
            this.buttonCancLang.Location = new System.Drawing.Point(184, 216);
            this.buttonCancLang.Name = "buttonCancLang";
            this.buttonCancLang.Size = new System.Drawing.Size(50, 20);
            this.buttonCancLang.TabIndex = 19;
            this.buttonCancLang.Text = "Cancel";
            this.buttonCancLang.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkLang
            // 
            this.buttonOkLang.Location = new System.Drawing.Point(131, 216);
            this.buttonOkLang.Name = "buttonOkLang";
            this.buttonOkLang.Size = new System.Drawing.Size(50, 20);
            this.buttonOkLang.TabIndex = 18;
            this.buttonOkLang.Text = "Ok";
            this.buttonOkLang.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // buttonSelectLang
            // 
            this.buttonSelectLang.Location = new System.Drawing.Point(65, 184);
            this.buttonSelectLang.Name = "buttonSelectLang";
            this.buttonSelectLang.Size = new System.Drawing.Size(112, 20);
            this.buttonSelectLang.TabIndex = 15;
            this.buttonSelectLang.Text = "Open Language";
            this.buttonSelectLang.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // labelDescLanguage
            // 
            this.labelDescLanguage.Location = new System.Drawing.Point(6, 114);
            this.labelDescLanguage.Name = "labelDescLanguage";
            this.labelDescLanguage.Size = new System.Drawing.Size(224, 62);
            this.labelDescLanguage.Text = "Select the desider language from the list above or open another one selecting a file in the correct format from your device";
            // 
            // labelTitleLanguage
            // 
            this.labelTitleLanguage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleLanguage.Location = new System.Drawing.Point(8, -2);
            this.labelTitleLanguage.Name = "labelTitleLanguage";
            this.labelTitleLanguage.Size = new System.Drawing.Size(225, 20);
            this.labelTitleLanguage.Text = "LANGUAGE OPTIONS";
            this.labelTitleLanguage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listBoxLanguage
            // 
            this.listBoxLanguage.Location = new System.Drawing.Point(23, 48);
            this.listBoxLanguage.Name = "listBoxLanguage";
            this.listBoxLanguage.Size = new System.Drawing.Size(110, 58);
            this.listBoxLanguage.TabIndex = 14;
            // 
            // tabPageDevices
            // 
            this.tabPageDevices.Controls.Add(this.buttonDefDevice);
            this.tabPageDevices.Controls.Add(this.buttonCancDevice);
            this.tabPageDevices.Controls.Add(this.buttonOkDevice);
            this.tabPageDevices.Controls.Add(this.labelDescDevices);
            this.tabPageDevices.Controls.Add(this.listBoxOutput);
            this.tabPageDevices.Controls.Add(this.listBoxInput);
            this.tabPageDevices.Controls.Add(this.label6);
            this.tabPageDevices.Controls.Add(this.labelTitleDevices);
            this.tabPageDevices.Location = new System.Drawing.Point(0, 0);
            this.tabPageDevices.Name = "tabPageDevices";
            this.tabPageDevices.Size = new System.Drawing.Size(240, 241);
            this.tabPageDevices.Text = "Devices";
            // 
            // buttonDefDevice
            // 
            this.buttonDefDevice.Location = new System.Drawing.Point(6, 216);
            this.buttonDefDevice.Name = "buttonDefDevice";
            this.buttonDefDevice.Size = new System.Drawing.Size(61, 20);
            this.buttonDefDevice.TabIndex = 29;
            this.buttonDefDevice.Text = "Default";
            this.buttonDefDevice.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancDevice
            // 
            this.buttonCancDevice.Location = new System.Drawing.Point(184, 216);
            this.buttonCancDevice.Name = "buttonCancDevice";
            this.buttonCancDevice.Size = new System.Drawing.Size(50, 20);
            this.buttonCancDevice.TabIndex = 28;
            this.buttonCancDevice.Text = "Cancel";
            this.buttonCancDevice.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkDevice
            // 
            this.buttonOkDevice.Location = new System.Drawing.Point(131, 216);
            this.buttonOkDevice.Name = "buttonOkDevice";
            this.buttonOkDevice.Size = new System.Drawing.Size(50, 20);
            this.buttonOkDevice.TabIndex = 27;
            this.buttonOkDevice.Text = "Ok";
            this.buttonOkDevice.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // labelDescDevices
            // 
            this.labelDescDevices.Location = new System.Drawing.Point(13, 160);
            this.labelDescDevices.Name = "labelDescDevices";
            this.labelDescDevices.Size = new System.Drawing.Size(214, 46);
            this.labelDescDevices.Text = "Change the Input or Output Device used by alnolio here";
            // 
            // listBoxOutput
            // 
            this.listBoxOutput.Location = new System.Drawing.Point(13, 95);
            this.listBoxOutput.Name = "listBoxOutput";
            this.listBoxOutput.Size = new System.Drawing.Size(214, 58);
            this.listBoxOutput.TabIndex = 5;
            // 
            // listBoxInput
            // 
            this.listBoxInput.Location = new System.Drawing.Point(13, 30);
            this.listBoxInput.Name = "listBoxInput";
            this.listBoxInput.Size = new System.Drawing.Size(214, 58);
            this.listBoxInput.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(9, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(223, 1);
            // 
            // labelTitleDevices
            // 
            this.labelTitleDevices.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleDevices.Location = new System.Drawing.Point(8, -2);
            this.labelTitleDevices.Name = "labelTitleDevices";
            this.labelTitleDevices.Size = new System.Drawing.Size(225, 20);
            this.labelTitleDevices.Text = "AUDIO DEVICES";
            this.labelTitleDevices.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPageLines
            // 
            this.tabPageLines.Controls.Add(this.buttonDefLines);
            this.tabPageLines.Controls.Add(this.buttonCancLines);
            this.tabPageLines.Controls.Add(this.buttonOkLines);
            this.tabPageLines.Controls.Add(this.labelDescLines);
            this.tabPageLines.Controls.Add(this.listBoxLines);
            this.tabPageLines.Controls.Add(this.label8);
            this.tabPageLines.Controls.Add(this.labelTitleLines);
            this.tabPageLines.Location = new System.Drawing.Point(0, 0);
            this.tabPageLines.Name = "tabPageLines";
            this.tabPageLines.Size = new System.Drawing.Size(240, 241);
            this.tabPageLines.Text = "Lines";
            // 
            // buttonDefLines
            // 
            this.buttonDefLines.Location = new System.Drawing.Point(6, 216);
            this.buttonDefLines.Name = "buttonDefLines";
            this.buttonDefLines.Size = new System.Drawing.Size(61, 20);
            this.buttonDefLines.TabIndex = 32;
            this.buttonDefLines.Text = "Default";
            this.buttonDefLines.Click += new System.EventHandler(this.DefaultButtonPressed);
            // 
            // buttonCancLines
            // 
            this.buttonCancLines.Location = new System.Drawing.Point(184, 216);
            this.buttonCancLines.Name = "buttonCancLines";
            this.buttonCancLines.Size = new System.Drawing.Size(50, 20);
            this.buttonCancLines.TabIndex = 31;
            this.buttonCancLines.Text = "Cancel";
            this.buttonCancLines.Click += new System.EventHandler(this.CancButtonPressed);
            // 
            // buttonOkLines
            // 
            this.buttonOkLines.Location = new System.Drawing.Point(131, 216);
            this.buttonOkLines.Name = "buttonOkLines";
            this.buttonOkLines.Size = new System.Drawing.Size(50, 20);
            this.buttonOkLines.TabIndex = 30;
            this.buttonOkLines.Text = "Ok";
            this.buttonOkLines.Click += new System.EventHandler(this.OkButtonPressed);
            // 
            // labelDescLines
            // 
            this.labelDescLines.Location = new System.Drawing.Point(13, 160);
            this.labelDescLines.Name = "labelDescLines";
            this.labelDescLines.Size = new System.Drawing.Size(214, 46);
            this.labelDescLines.Text = "Change the line used by alnolio to make and receive calls here";
            // 
            // listBoxLines
            // 
            this.listBoxLines.Location = new System.Drawing.Point(13, 30);
            this.listBoxLines.Name = "listBoxLines";
            this.listBoxLines.Size = new System.Drawing.Size(214, 128);
            this.listBoxLines.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(9, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(223, 1);
            // 
            // labelTitleLines
            // 
            this.labelTitleLines.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelTitleLines.Location = new System.Drawing.Point(8, -2);
            this.labelTitleLines.Name = "labelTitleLines";
            this.labelTitleLines.Size = new System.Drawing.Size(225, 20);
            this.labelTitleLines.Text = "LINES";
            this.labelTitleLines.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // openFileDialogTheme
            // 
            this.openFileDialogTheme.FileName = "openFileDialogTheme";
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tabConfig);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.Text = "Config";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.tabConfig.ResumeLayout(false);
            this.tabPageSounds.ResumeLayout(false);
            this.tabPageConfig.ResumeLayout(false);
            this.tabPageHistory.ResumeLayout(false);
            this.tabPageGraphic.ResumeLayout(false);
            this.tabPageLanguage.ResumeLayout(false);
            this.tabPageDevices.ResumeLayout(false);
            this.tabPageLines.ResumeLayout(false);
            this.ResumeLayout(false);

            #region Locale
            this.labelDescAutoAns.Text = Configuration.GetLanguageString("LabelAutoAns");
            this.labelDescAutoStart.Text = Configuration.GetLanguageString("LabelAutoStart");

            this.labelDescClearHist.Text = Configuration.GetLanguageString("LabelClearHist");
            this.labelDescDeleteHist.Text = Configuration.GetLanguageString("LabelDelHist");
            this.labelDescLanguage.Text = Configuration.GetLanguageString("LabelLang");
            this.labelDescSaveHist.Text = Configuration.GetLanguageString("LabelSaveHist");
            this.labelDescSounds.Text = Configuration.GetLanguageString("LabelSound");
            this.labelDescThemes.Text = Configuration.GetLanguageString("LabelThemes");
            this.labelDescDevices.Text = Configuration.GetLanguageString("LabelDevices");
            this.labelDescLines.Text = Configuration.GetLanguageString("LabelLines");

            this.labelTitleDevices.Text = Configuration.GetLanguageString("LabelTDevice");
            this.labelTitleApp.Text = Configuration.GetLanguageString("LabelTApp");
            this.labelTitleSounds.Text = Configuration.GetLanguageString("LabelTSound");
            this.labelTitleHist.Text = Configuration.GetLanguageString("LabelTHist");
            this.labelTitleLanguage.Text = Configuration.GetLanguageString("LabelTLang");
            this.labelTitleThemes.Text = Configuration.GetLanguageString("LabelTThemes");
            this.labelTitleLines.Text = Configuration.GetLanguageString("LabelTLines");

            this.tabPageConfig.Text = Configuration.GetLanguageString("TabConfig");
            this.tabPageGraphic.Text = Configuration.GetLanguageString("TabThemes");
            this.tabPageHistory.Text = Configuration.GetLanguageString("TabHist");
            this.tabPageLanguage.Text = Configuration.GetLanguageString("TabLang");
            this.tabPageSounds.Text = Configuration.GetLanguageString("TabSound");
            this.tabPageDevices.Text = Configuration.GetLanguageString("TabDevice");
            this.tabPageLines.Text = Configuration.GetLanguageString("TabLines");

            this.checkBoxAutoAnswer.Text = Configuration.GetLanguageString("CBAutoAns");
            this.checkBoxAutoStart.Text = Configuration.GetLanguageString("CBAutoStart");
            this.checkBoxHistAutoClear.Text = Configuration.GetLanguageString("CBHistAutoClear");
            this.checkBoxHistSave.Text = Configuration.GetLanguageString("CBHistSave");
            this.checkBoxMuteAudio.Text = Configuration.GetLanguageString("CBMuteAudio");

            this.buttonDeleteHistory.Text = Configuration.GetLanguageString("BDelHist");
            this.buttonSelectLang.Text = Configuration.GetLanguageString("BOpenLang");
            this.buttonSelectTheme.Text = Configuration.GetLanguageString("BOpenTheme");
            this.buttonSelectSound.Text = Configuration.GetLanguageString("BOpenSound");
            this.buttonCancApp.Text = Configuration.GetLanguageString("BCancel");
            this.buttonCancGraph.Text = Configuration.GetLanguageString("BCancel");
            this.buttonCancHist.Text = Configuration.GetLanguageString("BCancel");
            this.buttonCancLang.Text = Configuration.GetLanguageString("BCancel");
            this.buttonCancSound.Text = Configuration.GetLanguageString("BCancel");
            this.buttonCancDevice.Text = Configuration.GetLanguageString("BCancel");
            this.buttonCancLines.Text = Configuration.GetLanguageString("BCancel");

            this.buttonOkApp.Text = Configuration.GetLanguageString("BOK");
            this.buttonOkGraph.Text = Configuration.GetLanguageString("BOK");
            this.buttonOkHist.Text = Configuration.GetLanguageString("BOK");
            this.buttonOkLang.Text = Configuration.GetLanguageString("BOK");
            this.buttonOkSound.Text = Configuration.GetLanguageString("BOK");
            this.buttonOkDevice.Text = Configuration.GetLanguageString("BOK");
            this.buttonOkLines.Text = Configuration.GetLanguageString("BOK");

            this.buttonDefApp.Text = Configuration.GetLanguageString("BDefault");
            this.buttonDefGraph.Text = Configuration.GetLanguageString("BDefault");
            this.buttonDefHist.Text = Configuration.GetLanguageString("BDefault");
            this.buttonDefLang.Text = Configuration.GetLanguageString("BDefault");
            this.buttonDefSound.Text = Configuration.GetLanguageString("BDefault");
            this.buttonDefDevice.Text = Configuration.GetLanguageString("BDefault");
            this.buttonDefLines.Text = Configuration.GetLanguageString("BDefault");
            #endregion

		}

        #endregion

        #region GUI Methods

        /// <summary>
        /// Shrinks the tab control on the two square screen types and then recolours every page.
        /// Runs from Load, after the constructor has filled the controls.
        /// </summary>
        private void ResizeForm()
        {
            if (CryptoPhoneInterface.TypeOfPhone == CryptoPhoneInterface.TypeOfPhoneEnum.PocketPcPhoneSquare ||
                CryptoPhoneInterface.TypeOfPhone == CryptoPhoneInterface.TypeOfPhoneEnum.PocketPcPhoneSquareVGA)
            {
                // Scales position and height by 214/294 using integer arithmetic.
                tabConfig.Top = tabConfig.Top * 214 / 294;
                // With the designer height of 264: 264*214 = 56496, and 56496/294 = 192 after
                // truncation. Subtracting 8 gives a height of 184.
                tabConfig.Height = tabConfig.Height * 214 / 294 - 8;
                // The font drops by one point, for example from 9 to 8. Name and style are kept.
                tabConfig.Font = new System.Drawing.Font(tabConfig.Font.Name, tabConfig.Font.Size-1, tabConfig.Font.Style);
            }

            // Only TabPage objects are added to tabConfig.Controls, so the foreach cast holds for
            // every element.
            foreach (TabPage tp in tabConfig.Controls)
            {
                tp.BackColor = Configuration.FormBackgroundColor;
                // Applies the shared resize and colour rules to each page's child controls, after
                // the page's own background has been set.
                ChangeColorControls.ResizeChangeColorFormControls(tp.Controls);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Resizing waits until Load rather than the constructor, so it acts on the fully built and
        /// filled form.
        /// </summary>
        private void ConfigForm_Load(object sender, System.EventArgs e)
        {
            ResizeForm();
        }

        /// <summary>
        /// Checkboxes copy the Configuration flags directly. Each Add_ method fills one list box
        /// and selects the stored value. If no item equals the stored value, that list is left with
        /// no selection.
        /// </summary>
        private void PrepareForms()  // Restore all Controls in ConfigForm with values from configuration
        {
            this.checkBoxMuteAudio.Checked = Configuration.Mute;
            
            this.checkBoxAutoStart.Checked = Configuration.AutoStart;
            this.checkBoxAutoAnswer.Checked = Configuration.AutoAns;
            
            this.checkBoxHistSave.Checked = Configuration.SaveHistory;
            this.checkBoxHistAutoClear.Checked = Configuration.ClearHistoryOnExit;
            
            Add_Themes();
            Add_Languages();
            Add_Ringtone();
            Add_Devices();
            Add_Lines();
        }

        /// <summary>
        /// Splits Configuration.DevicesInfo into the two lists by deviceName. An entry of any other
        /// kind is skipped. The selection is matched by ID but set by description.
        /// </summary>
        private void Add_Devices()
        {
            foreach (DeviceIO.devicesIO device in Configuration.DevicesInfo)
            {
                if (device.deviceName == DeviceIO.deviceName.inputDevice)
                {
                    this.listBoxInput.Items.Add(device.deviceDescription);
                    // SelectedItem is set by description. If two devices share a description, the
                    // selection lands on the first matching item, not necessarily the matching ID.
                    if (device.deviceID == Configuration.DeviceSelected.inputDeviceSelected.deviceID)
                        this.listBoxInput.SelectedItem = device.deviceDescription;
                }
                else if (device.deviceName == DeviceIO.deviceName.outputDevice)
                {
                    this.listBoxOutput.Items.Add(device.deviceDescription);
                    if (device.deviceID == Configuration.DeviceSelected.outputDeviceSelected.deviceID)
                        this.listBoxOutput.SelectedItem = device.deviceDescription;
                }
            }
        }

        /// <summary>
        /// Lists every line by description and selects the one whose lineID equals the saved line.
        /// </summary>
        private void Add_Lines()
        {
            foreach (Lines.Line line in Configuration.LinesInfo)
            {
                this.listBoxLines.Items.Add(line.lineDescription);
                // As with devices, the match uses lineID but the selection uses the description
                // string.
                if (line.lineID == Configuration.LineSelected.lineSel.lineID)
                    this.listBoxLines.SelectedItem = line.lineDescription;
            }
        }

        /// <summary>
        /// The list box starts empty, so item i sits at index i and SelectedIndex = i selects the
        /// name just added. If the saved name appears twice, the last copy wins.
        /// </summary>
        private void Add_Languages()
        {
            List<String> languages = XmlManagement.GetNameLanguages();
            for (Int32 i = 0; i < languages.Count; i++)
            {
                this.listBoxLanguage.Items.Add(languages[i]);
                if (languages[i].ToString() == Configuration.LangSelected)
                    this.listBoxLanguage.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Same scheme as Add_Languages. Theme names come from XmlManagement and are compared with
        /// Configuration.ThemeSelected.
        /// </summary>
        private void Add_Themes()
        {
            List<String> themes = XmlManagement.GetNameThemes();
            for (Int32 i = 0; i < themes.Count; i++)
            {
                this.listBoxThemes.Items.Add(themes[i]);
                if (themes[i].ToString() == Configuration.ThemeSelected)
                    this.listBoxThemes.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Ringtone names are compared with the Name entry of the Configuration.RingWaveSelected
        /// dictionary, not with a path.
        /// </summary>
        private void Add_Ringtone()
        {
            List<String> ringtones = XmlManagement.GetNameRingtone();
            for (Int32 i = 0; i < ringtones.Count; i++)
            {
                this.listBoxSounds.Items.Add(ringtones[i]);
                if(ringtones[i].ToString() == Configuration.RingWaveSelected[Configuration.ringtoneParams.Name])
                    this.listBoxSounds.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Writes the selected theme to the config file, shows the theme restart notice and closes
        /// the form, without calling RefreshGUI.
        /// </summary>
        private void buttonGraphOk_Click(object sender, System.EventArgs e)
        {
            XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryThemeSelected, this.listBoxThemes.SelectedItem.ToString(), Configuration.ConfigFile);
            RequireRestart("theme");
            this.Close();
        }

        /// <summary>
        /// Shows the notice for "theme", "lang" or "app". Any other string matches no case and
        /// shows nothing.
        /// </summary>
        private static void RequireRestart(String option)
        {
            switch (option)
            {
                case "theme":
                    MessageBox.Show(Configuration.GetLanguageString("ThemeChanged"), Configuration.GetLanguageString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    break;
                case "lang":
                    MessageBox.Show(Configuration.GetLanguageString("LangChanged"), Configuration.GetLanguageString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    break;
                case "app":
                    MessageBox.Show(Configuration.GetLanguageString("AppChanged"), Configuration.GetLanguageString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    break;
            }
        }

		#region Buttons
        /// <summary>
        /// Shared by the Open Theme, Open Sound and Open Language buttons. All three reuse
        /// openFileDialogTheme, so each branch sets its own Filter before showing the dialog.
        /// </summary>
        private void buttonOpenFile_Click(object sender, System.EventArgs e)  // Buttons for adding themes, ringtones and languages
        {
            Button button = (Button)sender;
            String dir;
            switch (button.Name)
            {
                case "buttonSelectTheme":
                    // The explanatory message comes before the dialog. It is shown even if the
                    // user then cancels.
                    MessageBox.Show(Configuration.GetLanguageString("OpenThemeWindow"), Configuration.GetLanguageString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // The filter matches only files named exactly Theme.txt, not any .txt file.
                    this.openFileDialogTheme.Filter = "Theme File(Theme.txt)|Theme.txt";
                    // Any result other than Cancel is treated as a confirmed pick.
                    if (this.openFileDialogTheme.ShowDialog() != DialogResult.Cancel)
                    {
                        dir = this.openFileDialogTheme.FileName;
                        Dictionary<String, String> themePassed = new Dictionary<string, string>();

                        FileStream fs = File.OpenRead(dir);
                        StreamReader sr = new StreamReader(fs);
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // A line with no '=' is skipped, so a known key without a value
                            // counts as missing. Values that themselves contain '=' are cut at the
                            // first '='.
                            String[] lineSplit = line.Split("=".ToCharArray());
                            if (lineSplit.Length < 2) continue;
                            // Keys are compared whole and case-sensitively, so "Name = Blue"
                            // yields the key "Name " and is ignored. Unknown keys are ignored as
                            // well.
                            switch (lineSplit[0])
                            {
                                case "Name":
                                    // Trim strips only surrounding double quotes, not spaces.
                                    // "Name=\"Blue\"" stores Blue, while "Name= \"Blue\"" keeps
                                    // the leading space and the closing quote is removed.
                                    themePassed["Name"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                                case "Extension":
                                    themePassed["Extension"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                                case "ApplicationBackgroundColor":
                                    themePassed["ApplicationBackgroundColor"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                                case "ConfigurationBackgroundColor":
                                    themePassed["ConfigurationBackgroundColor"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                                case "ButtonsConfigurationBackgroundColor":
                                    themePassed["ButtonsConfigurationBackgroundColor"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                                case "ButtonTextColor":
                                    themePassed["ButtonTextColor"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                                case "LabelTextColor":
                                    themePassed["LabelTextColor"] = (lineSplit[1]).Trim("\"".ToCharArray());
                                    break;
                            }
                        }
                        sr.Close();
                        // Seven distinct keys must all be present; duplicate lines overwrite a key
                        // rather than adding one, and a missing key leaves the count short, so the
                        // file is rejected.
                        if (themePassed.Count != 7)
                        {
                            MessageBox.Show(Configuration.GetLanguageString("InvalidThemeConfigFile"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // Added after the count check so it does not count toward the seven.
                        // AddTheme receives the folder containing the picked Theme.txt.
                        themePassed["rootThemeDir"] = Path.GetDirectoryName(dir);

                        // The list box gains the theme only when AddTheme reports success.
                        // Otherwise the list is left unchanged.
                        if (XmlManagement.AddTheme(themePassed))
                        {
                            this.listBoxThemes.Items.Add(themePassed["Name"].Trim("\"".ToCharArray()));
                        }
                    }
                    break;
                case "buttonSelectSound":  // Button for adding ringtones
                    // Only files ending in .WAV are offered.
                    this.openFileDialogTheme.Filter = "Wave Files(*.WAV)|*.WAV";
                    if (this.openFileDialogTheme.ShowDialog() != DialogResult.Cancel)
                    {
                        dir = this.openFileDialogTheme.FileName;
                        // The last segment after splitting on the directory separator is the bare
                        // file name.
                        String[] dirSplit = dir.Split(Path.DirectorySeparatorChar);
                        // Dropping the last four characters removes the extension, for example
                        // "\\My Documents\\Bell.wav" becomes "Bell". That name is the key later
                        // passed to GetRingtoneParams and RemoveSound.
                        XmlManagement.AddSound(dir, dirSplit[dirSplit.Length - 1].Remove(dirSplit[dirSplit.Length - 1].Length - 4, 4));
                        // The list item must equal the name given to AddSound, because the preview
                        // and remove handlers look the sound up by the list text.
                        this.listBoxSounds.Items.Add(dirSplit[dirSplit.Length - 1].Remove(dirSplit[dirSplit.Length - 1].Length - 4, 4));
                    }
                    break;
                case "buttonSelectLang":  // Language Button
                    this.openFileDialogTheme.Filter = "Lang Files(*.XML)|*.XML";
                    if (this.openFileDialogTheme.ShowDialog() != DialogResult.Cancel)
                    {
                        dir = this.openFileDialogTheme.FileName;
                        String[] dirSplit = dir.Split(Path.DirectorySeparatorChar);
                        // AddLang receives the bare file name and the full picked path.
                        XmlManagement.AddLang(dirSplit[dirSplit.Length - 1], dir);
                        // The display name is read by GetNameLang from GetLanguagesPath() joined
                        // directly with the file name, not from the picked path. No separator is
                        // inserted, so the joined string must already form a valid path.
                        this.listBoxLanguage.Items.Add(XmlManagement.GetNameLang(XmlManagement.GetLanguagesPath() + dirSplit[dirSplit.Length - 1]));
                    }
                    break;
            }
        }

        /// <summary>
        /// Each branch first asks Yes/No, and No leaves everything as it was. On Yes, the defaults
        /// are saved immediately, so a later Cancel does not undo them.
        /// </summary>
        private void DefaultButtonPressed(object sender, System.EventArgs e)
        {
            Button button = (Button)sender;
            switch (button.Name)
            {
                #region buttonDefSound
                case "buttonDefSound":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetSound"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Both sound values are written. The Boolean is stored as its ToString
                        // text, so mute true is saved as "True".
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.querySoundWaveSelected, _DefaultValues.ring, Configuration.ConfigFile);
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryAudioMute, _DefaultValues.mute.ToString(), Configuration.ConfigFile);
                        this.listBoxSounds.SelectedItem = _DefaultValues.ring;
                        this.checkBoxMuteAudio.Checked = _DefaultValues.mute;

                        // Applied after both writes and the control updates.
                        CryptoPhoneInterface.SetSound();
                    }
                    break;
                #endregion buttonDefSound
                #region buttonDefApp
                case "buttonDefApp":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetApp"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Saves "True" for auto start and "False" for auto answer, then applies
                        // the change through SetApp and shows the app restart notice.
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryAppAutoStart, _DefaultValues.autoStart.ToString(), Configuration.ConfigFile);
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryAppAutoAns, _DefaultValues.autoAns.ToString(), Configuration.ConfigFile);
                        this.checkBoxAutoAnswer.Checked = _DefaultValues.autoAns;
                        this.checkBoxAutoStart.Checked = _DefaultValues.autoStart;

                        CryptoPhoneInterface.SetApp();

                        RequireRestart("app");
                    }
                    break;
                #endregion buttonDefApp
                #region buttonDefHist
                case "buttonDefHist":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetHist"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // History defaults are saved as "False" for clear-on-exit and "True" for
                        // save, then applied without a restart notice.
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryHistoryAutoClear, _DefaultValues.deleteHistory.ToString(), Configuration.ConfigFile);
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryHistorySave, _DefaultValues.saveHistory.ToString(), Configuration.ConfigFile);
                        this.checkBoxHistAutoClear.Checked = _DefaultValues.deleteHistory;
                        this.checkBoxHistSave.Checked = _DefaultValues.saveHistory;

                        CryptoPhoneInterface.SetHistoryParams();
                    }
                    break;
                #endregion buttonDefHist
                #region buttonDefGraph
                case "buttonDefGraph":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetTheme"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Resets to "Red". Setting SelectedItem relies on that string being an
                        // item in the theme list.
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryThemeSelected, _DefaultValues.theme, Configuration.ConfigFile);
						this.listBoxThemes.SelectedItem = _DefaultValues.theme;

                        // Modify the application appearance.
						CryptoPhoneInterface.Instance.RefreshGUI();
					}
					break;
                #endregion buttonDefGraph
                #region buttonDefLang
                case "buttonDefLang":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetLang"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
						// Resets to "English". SetLanguage is called right after, so the new
						// language applies without a restart notice.
						XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryLanguageSelected, _DefaultValues.lang, Configuration.ConfigFile);	
						this.listBoxLanguage.SelectedItem = _DefaultValues.lang;
                        //Modify the label text with the new language
						CryptoPhoneInterface.Instance.SetLanguage();
					}
                    break;
                #endregion buttonDefLang
                // Writes the registry only for a device whose current ID differs from 0. The
                // restart notice is shown even when nothing was written. The device lists
                // themselves are not reselected.
                case "buttonDefDevice":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetDevice"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (Configuration.DeviceSelected.inputDeviceSelected.deviceID != _DefaultValues.inputDeviceID)
                            RegistryManage.SetRegKey("inputDeviceId", _DefaultValues.inputDeviceID.ToString());
                        if (Configuration.DeviceSelected.outputDeviceSelected.deviceID != _DefaultValues.outputDeviceID)
                            RegistryManage.SetRegKey("outputDeviceId", _DefaultValues.outputDeviceID.ToString());
                        RequireRestart("app");
                    }
                    break;
                // Same pattern for the line: the registry key is written only when the current
                // lineID is not 0, and the restart notice is shown either way.
                case "buttonDefLines":
                    if (MessageBox.Show(Configuration.GetLanguageString("ResetLine"), Configuration.GetLanguageString("Reset"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (Configuration.LineSelected.lineSel.lineID != _DefaultValues.lineID)
                            RegistryManage.SetRegKey("lineId", _DefaultValues.lineID.ToString());
                        RequireRestart("app");
                    }
                    break;
                
            }

        }

        /// <summary>
        /// Acts at once after confirmation. It empties the history file and clears the last-call
        /// menu, and Cancel cannot undo it.
        /// </summary>
        private void buttonDeleteHistory_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(Configuration.GetLanguageString("DeleteCallHistory"), Configuration.GetLanguageString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                XmlManagement.EmptyXMLFile(Configuration.HistoryCallFile);
                CryptoPhoneInterface.ClearLastCallMenu();
            }
        }

        /// <summary>
        /// Every Ok branch saves only when a control differs from Configuration, and then closes
        /// the form. The device and line branches delegate to helpers that ask for their own
        /// confirmation but close the form either way.
        /// </summary>
        private void OkButtonPressed(object sender, System.EventArgs e) // Ok Button Methods
        {
            Button button = (Button)sender;
            switch (button.Name)
            {
                #region buttonOkSound
                case "buttonOkSound":
                    // A change in either the ringtone or the mute box rewrites both values. For
                    // example, toggling only mute still rewrites the current ringtone name.
                    if (Configuration.RingWaveSelected[Configuration.ringtoneParams.Name] != this.listBoxSounds.SelectedItem.ToString() || checkBoxMuteAudio.Checked != Configuration.Mute)
                    {
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.querySoundWaveSelected, this.listBoxSounds.SelectedItem.ToString(), Configuration.ConfigFile);
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryAudioMute, checkBoxMuteAudio.Checked.ToString(), Configuration.ConfigFile);

                        CryptoPhoneInterface.SetSound();
                    }
                    this.Close();
                    break;
                #endregion buttonOkSound
                // The two flags are handled independently. An auto-answer change only shows the
                // app restart notice, while an auto-start change is applied at once through
                // SetApp. When both change, both paths run.
                case "buttonOkApp":
                    if (Configuration.AutoAns != this.checkBoxAutoAnswer.Checked)
                    {
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryAppAutoAns, this.checkBoxAutoAnswer.Checked.ToString(), Configuration.ConfigFile);
                        RequireRestart("app");
                    }
                    if (Configuration.AutoStart != this.checkBoxAutoStart.Checked)
                    {
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryAppAutoStart, this.checkBoxAutoStart.Checked.ToString(), Configuration.ConfigFile);

                        CryptoPhoneInterface.SetApp();
                    }
                    this.Close();
                    break;
                #region buttonOkHist
                case "buttonOkHist":
                    // Either history flag changing rewrites both and reapplies them through
                    // SetHistoryParams.
                    if (Configuration.ClearHistoryOnExit != this.checkBoxHistAutoClear.Checked || Configuration.SaveHistory != this.checkBoxHistSave.Checked)
                    {
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryHistoryAutoClear, this.checkBoxHistAutoClear.Checked.ToString(), Configuration.ConfigFile);
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryHistorySave, this.checkBoxHistSave.Checked.ToString(), Configuration.ConfigFile);

                        CryptoPhoneInterface.SetHistoryParams();
                    }
                    this.Close();
                    break;
                #endregion
                #region buttonOkGraph
                case "buttonOkGraph":
                    // A theme change is applied live through RefreshGUI. The restart notice is not
                    // used here.
                    if (Configuration.ThemeSelected != this.listBoxThemes.SelectedItem.ToString())
                    {
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryThemeSelected, this.listBoxThemes.SelectedItem.ToString(), Configuration.ConfigFile);
                        CryptoPhoneInterface.Instance.RefreshGUI();
                    }
                    this.Close();
                    break;
                #endregion
                #region buttonOkLang
                // A language change is applied live through SetLanguage.
                case "buttonOkLang":
                    if (Configuration.LangSelected != this.listBoxLanguage.SelectedItem.ToString())
                    {
                        XmlManagement.WriteXMLElement(XmlManagement.queryStruct.queryLanguageSelected, this.listBoxLanguage.SelectedItem.ToString(), Configuration.ConfigFile);
                        CryptoPhoneInterface.Instance.SetLanguage();
                    }
                    this.Close();
                    break;
                #endregion

                // The form closes even if the user answers No in ChangeDevicesIO's prompt.
                case "buttonOkDevice":
                    ChangeDevicesIO();
                    this.Close();
                    break;
                case "buttonOkLines":
                    ChangeLines();
                    this.Close();
                    break;

            }
        }

        /// <summary>
        /// The Play/Stop state is kept only in the button's Text. These literals must match the
        /// text set in InitializeComponent, which is not replaced by a localized string.
        /// </summary>
        private void PlayRingTone(object sender, System.EventArgs e)
        {
            if (buttonPreviewSound.Text == "Play")
            {
                try
                {
                    // Any exception here, including a missing selection, a missing Path entry or a
                    // failing player, shows the warning and leaves the button on "Play".
                    Dictionary<String, String> sound = XmlManagement.GetRingtoneParams(this.listBoxSounds.SelectedItem.ToString());
                    // The file is located by joining Configuration.AbPath with the stored Path
                    // entry.
                    playerRingTone = new Ringtone(Configuration.AbPath + sound[Configuration.ringtoneParams.Path]);
                    buttonPreviewSound.Text = "Stop";
                }
                catch
                {
                    MessageBox.Show(Configuration.GetLanguageString("ErrorPlayingSound"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Reached only after a successful Play, which assigned playerRingTone.
                playerRingTone.StopRing();
                buttonPreviewSound.Text = "Play";
            }
        }

        /// <summary>
        /// Only closes the form. Anything already saved by Default, Delete, Open or Remove stays
        /// saved.
        /// </summary>
        private void CancButtonPressed(object sender, System.EventArgs e) // Cancel Button Methods
        {
            this.Close();
        }

        /// <summary>
        /// Refuses to delete the built-in "RingRing" or the ringtone currently configured.
        /// Otherwise it confirms, deletes and reselects the configured ringtone.
        /// </summary>
        private void RemoveRingtone(object sender, System.EventArgs e)
        {
            if (this.listBoxSounds.SelectedItem.ToString() == _DefaultValues.ring)
            {
                MessageBox.Show(Configuration.GetLanguageString("CantRemoveDefaultRing"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (this.listBoxSounds.SelectedItem.ToString() == Configuration.RingWaveSelected[Configuration.ringtoneParams.Name])
            {
                MessageBox.Show(Configuration.GetLanguageString("CantRemoveSelectedRing"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The localized text receives the ringtone name as its format argument {0}.
            String msg = String.Format(Configuration.GetLanguageString("RemoveRingtone"), this.listBoxSounds.SelectedItem.ToString());
            if (MessageBox.Show(msg, Configuration.GetLanguageString("Remove"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // The XML entry is removed before the list item. If RemoveSound throws, the
                    // list is left unchanged and the error message is shown.
                    XmlManagement.RemoveSound(this.listBoxSounds.SelectedItem.ToString());
                    this.listBoxSounds.Items.RemoveAt(this.listBoxSounds.SelectedIndex);
                    // After removal the selection returns to the ringtone stored in Configuration,
                    // which is the one that cannot be removed.
                    this.listBoxSounds.SelectedItem = Configuration.RingWaveSelected[Configuration.ringtoneParams.Name];
                }
                catch
                {
                    MessageBox.Show(Configuration.GetLanguageString("ErrorRemoving"), Configuration.GetLanguageString("Remove"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Same guard sequence as RemoveRingtone. The built-in "Red" theme and the configured theme
        /// cannot be removed.
        /// </summary>
        private void RemoveTheme(object sender, System.EventArgs e)
        {
            if (this.listBoxThemes.SelectedItem.ToString() == _DefaultValues.theme)
            {
                MessageBox.Show(Configuration.GetLanguageString("CantRemoveDefaultTheme"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (this.listBoxThemes.SelectedItem.ToString() == Configuration.ThemeSelected)
            {
                MessageBox.Show(Configuration.GetLanguageString("CantRemoveSelectedTheme"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            String msg = String.Format(Configuration.GetLanguageString("RemoveTheme"), this.listBoxThemes.SelectedItem.ToString());
            if (MessageBox.Show(msg, Configuration.GetLanguageString("Remove"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // XML first, list second, so a failure in RemoveTheme leaves the list intact.
                    XmlManagement.RemoveTheme(this.listBoxThemes.SelectedItem.ToString());
                    this.listBoxThemes.Items.RemoveAt(this.listBoxThemes.SelectedIndex);
                    this.listBoxThemes.SelectedItem = Configuration.ThemeSelected;
                }
                catch
                {
                    MessageBox.Show(Configuration.GetLanguageString("ErrorRemoving"), Configuration.GetLanguageString("Remove"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Same guard sequence for languages. "English" and the configured language cannot be
        /// removed.
        /// </summary>
        private void RemoveLang(object sender, System.EventArgs e)
        {
            if (this.listBoxLanguage.SelectedItem.ToString() == _DefaultValues.lang)
            {
                MessageBox.Show(Configuration.GetLanguageString("CantRemoveDefaultLang"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            if (this.listBoxLanguage.SelectedItem.ToString() == Configuration.LangSelected)
            {
                MessageBox.Show(Configuration.GetLanguageString("CantRemoveSelectedLang"), Configuration.GetLanguageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            String msg = String.Format(Configuration.GetLanguageString("RemoveLang"), this.listBoxLanguage.SelectedItem.ToString());
            if (MessageBox.Show(msg, Configuration.GetLanguageString("Remove"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // XML first, list second. The selection then returns to the configured
                    // language.
                    XmlManagement.RemoveLang(this.listBoxLanguage.SelectedItem.ToString());
                    this.listBoxLanguage.Items.RemoveAt(this.listBoxLanguage.SelectedIndex);
                    this.listBoxLanguage.SelectedItem = Configuration.LangSelected;
                }
                catch
                {
                    MessageBox.Show(Configuration.GetLanguageString("ErrorRemoving"), Configuration.GetLanguageString("Remove"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Compares the selected descriptions with the saved ones. If either differs and the user
        /// confirms, both descriptions are passed on, even when only one changed, and the app
        /// restart notice follows.
        /// </summary>
        private void ChangeDevicesIO()
        {
            if (this.listBoxInput.SelectedItem.ToString() != Configuration.DeviceSelected.inputDeviceSelected.deviceDescription ||
                this.listBoxOutput.SelectedItem.ToString() != Configuration.DeviceSelected.outputDeviceSelected.deviceDescription)
            {
                if (MessageBox.Show(Configuration.GetLanguageString("DeviceIOChanged"), Configuration.GetLanguageString("Change"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    DeviceIO.ChangeIODevice(this.listBoxInput.SelectedItem.ToString(), this.listBoxOutput.SelectedItem.ToString());
                    RequireRestart("app");
                }
            }
        }

        /// <summary>
        /// Compares by description. Only on a change and a Yes answer is the new line passed to
        /// Lines.ChangeLine and the restart notice shown.
        /// </summary>
        private void ChangeLines()
        {
            if (this.listBoxLines.SelectedItem.ToString() != Configuration.LineSelected.lineSel.lineDescription)
            {
                if (MessageBox.Show(Configuration.GetLanguageString("LineChanged"), Configuration.GetLanguageString("Change"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Lines.ChangeLine(this.listBoxLines.SelectedItem.ToString());
                    RequireRestart("app");
                }
            }
        }
        #endregion

        #endregion

    }
}
