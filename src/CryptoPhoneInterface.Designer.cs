namespace alnolio
{
    partial class CryptoPhoneInterface
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemLeft = new System.Windows.Forms.MenuItem();
            this.menuItemSettings = new System.Windows.Forms.MenuItem();
            this.menuItemSound = new System.Windows.Forms.MenuItem();
            this.menuItemApp = new System.Windows.Forms.MenuItem();
            this.menuItemHistory = new System.Windows.Forms.MenuItem();
            this.menuItemTheme = new System.Windows.Forms.MenuItem();
            this.menuItemLanguage = new System.Windows.Forms.MenuItem();
            this.menuItemDevices = new System.Windows.Forms.MenuItem();
            this.menuItemLines = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemLicense = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemLastCalls = new System.Windows.Forms.MenuItem();
            this.labelNumber = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.pictureCall = new System.Windows.Forms.PictureBox();
            this.pictureHangUp = new System.Windows.Forms.PictureBox();
            this.picturePadlock = new System.Windows.Forms.PictureBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemLeft);
            this.mainMenu1.MenuItems.Add(this.menuItemLastCalls);
            // 
            // menuItemLeft
            // 
            this.menuItemLeft.MenuItems.Add(this.menuItemSettings);
            this.menuItemLeft.MenuItems.Add(this.menuItemHelp);
            this.menuItemLeft.MenuItems.Add(this.menuItemLicense);
            this.menuItemLeft.MenuItems.Add(this.menuItemAbout);
            this.menuItemLeft.MenuItems.Add(this.menuItemExit);
            this.menuItemLeft.Text = "Menu";
            // 
            // menuItemSettings
            // 
            this.menuItemSettings.MenuItems.Add(this.menuItemSound);
            this.menuItemSettings.MenuItems.Add(this.menuItemApp);
            this.menuItemSettings.MenuItems.Add(this.menuItemHistory);
            this.menuItemSettings.MenuItems.Add(this.menuItemTheme);
            this.menuItemSettings.MenuItems.Add(this.menuItemLanguage);
            this.menuItemSettings.MenuItems.Add(this.menuItemDevices);
            this.menuItemSettings.MenuItems.Add(this.menuItemLines);
            this.menuItemSettings.Text = "Settings";
            // 
            // menuItemSound .. menuItemLines: the settings tabs 0 to 6
            // 
            this.menuItemSound.Text = "Sounds";
            this.menuItemSound.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            this.menuItemApp.Text = "Application";
            this.menuItemApp.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            this.menuItemHistory.Text = "History";
            this.menuItemHistory.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            this.menuItemTheme.Text = "Theme";
            this.menuItemTheme.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            this.menuItemLanguage.Text = "Language";
            this.menuItemLanguage.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            this.menuItemDevices.Text = "Devices";
            this.menuItemDevices.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            this.menuItemLines.Text = "Lines";
            this.menuItemLines.Click += new System.EventHandler(this.menuItemSettingsTab_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Text = "Help";
            this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
            // 
            // menuItemLicense
            // 
            this.menuItemLicense.Text = "License";
            this.menuItemLicense.Click += new System.EventHandler(this.menuItemLicense_Click);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Text = "About";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemLastCalls
            // 
            this.menuItemLastCalls.Text = "Last calls";
            // 
            // labelNumber
            // 
            this.labelNumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelNumber.Location = new System.Drawing.Point(8, 12);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(224, 20);
            this.labelNumber.Text = "Number:";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textBoxNumber.Location = new System.Drawing.Point(8, 36);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(224, 29);
            this.textBoxNumber.TabIndex = 0;
            // 
            // pictureCall
            // 
            this.pictureCall.Location = new System.Drawing.Point(30, 90);
            this.pictureCall.Name = "pictureCall";
            this.pictureCall.Size = new System.Drawing.Size(60, 60);
            this.pictureCall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureCall.Enabled = false;
            this.pictureCall.Click += new System.EventHandler(this.Call);
            // 
            // pictureHangUp
            // 
            this.pictureHangUp.Location = new System.Drawing.Point(150, 90);
            this.pictureHangUp.Name = "pictureHangUp";
            this.pictureHangUp.Size = new System.Drawing.Size(60, 60);
            this.pictureHangUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureHangUp.Click += new System.EventHandler(this.HangUp);
            // 
            // picturePadlock
            // 
            this.picturePadlock.Location = new System.Drawing.Point(105, 170);
            this.picturePadlock.Name = "picturePadlock";
            this.picturePadlock.Size = new System.Drawing.Size(30, 30);
            this.picturePadlock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelStatus.Location = new System.Drawing.Point(0, 215);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(240, 60);
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CryptoPhoneInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.picturePadlock);
            this.Controls.Add(this.pictureHangUp);
            this.Controls.Add(this.pictureCall);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.labelNumber);
            this.Menu = this.mainMenu1;
            this.Name = "CryptoPhoneInterface";
            this.Text = "alnolio";
            this.Load += new System.EventHandler(this.CryptoPhoneInterface_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CryptoPhoneInterface_Closing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemLeft;
        private System.Windows.Forms.MenuItem menuItemSettings;
        private System.Windows.Forms.MenuItem menuItemSound;
        private System.Windows.Forms.MenuItem menuItemApp;
        private System.Windows.Forms.MenuItem menuItemHistory;
        private System.Windows.Forms.MenuItem menuItemTheme;
        private System.Windows.Forms.MenuItem menuItemLanguage;
        private System.Windows.Forms.MenuItem menuItemDevices;
        private System.Windows.Forms.MenuItem menuItemLines;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemLicense;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemLastCalls;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.PictureBox pictureCall;
        private System.Windows.Forms.PictureBox pictureHangUp;
        private System.Windows.Forms.PictureBox picturePadlock;
        private System.Windows.Forms.Label labelStatus;
    }
}
