namespace alnolio
{
	partial class LicenseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelImsiTitle = new System.Windows.Forms.Label();
			this.LabelActualLicenseTitle = new System.Windows.Forms.Label();
			this.ButtonSave = new System.Windows.Forms.Button();
			this.LabelImsiCode = new System.Windows.Forms.Label();
			this.LabelLicensecode = new System.Windows.Forms.Label();
			this.LabelNewLicenseTitle = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.TextBoxLicense1 = new System.Windows.Forms.TextBox();
			this.TextBoxLicense4 = new System.Windows.Forms.TextBox();
			this.TextBoxLicense2 = new System.Windows.Forms.TextBox();
			this.TextBoxLicense3 = new System.Windows.Forms.TextBox();
			this.TextBoxLicense5 = new System.Windows.Forms.TextBox();
			this.TextBoxLicense6 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// LabelImsiTitle
			// 
			this.LabelImsiTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.LabelImsiTitle.Location = new System.Drawing.Point(0, 13);
			this.LabelImsiTitle.Name = "LabelImsiTitle";
			this.LabelImsiTitle.Size = new System.Drawing.Size(240, 19);
			this.LabelImsiTitle.Text = "Our activation sim code";
			this.LabelImsiTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelActualLicenseTitle
			// 
			this.LabelActualLicenseTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.LabelActualLicenseTitle.Location = new System.Drawing.Point(0, 67);
			this.LabelActualLicenseTitle.Name = "LabelActualLicenseTitle";
			this.LabelActualLicenseTitle.Size = new System.Drawing.Size(240, 23);
			this.LabelActualLicenseTitle.Text = "Actual License";
			this.LabelActualLicenseTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ButtonSave
			// 
			this.ButtonSave.Location = new System.Drawing.Point(39, 227);
			this.ButtonSave.Name = "ButtonSave";
			this.ButtonSave.Size = new System.Drawing.Size(164, 27);
			this.ButtonSave.TabIndex = 2;
			this.ButtonSave.Text = "Save new license code";
			this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// LabelImsiCode
			// 
			this.LabelImsiCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LabelImsiCode.Location = new System.Drawing.Point(0, 37);
			this.LabelImsiCode.Name = "LabelImsiCode";
			this.LabelImsiCode.Size = new System.Drawing.Size(237, 32);
			this.LabelImsiCode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelLicensecode
			// 
			this.LabelLicensecode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LabelLicensecode.Location = new System.Drawing.Point(0, 90);
			this.LabelLicensecode.Name = "LabelLicensecode";
			this.LabelLicensecode.Size = new System.Drawing.Size(240, 22);
			this.LabelLicensecode.Text = "license";
			this.LabelLicensecode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelNewLicenseTitle
			// 
			this.LabelNewLicenseTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.LabelNewLicenseTitle.Location = new System.Drawing.Point(0, 124);
			this.LabelNewLicenseTitle.Name = "LabelNewLicenseTitle";
			this.LabelNewLicenseTitle.Size = new System.Drawing.Size(240, 19);
			this.LabelNewLicenseTitle.Text = "New license";
			this.LabelNewLicenseTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// TextBoxLicense1
			// 
			this.TextBoxLicense1.Location = new System.Drawing.Point(39, 147);
			this.TextBoxLicense1.MaxLength = 5;
			this.TextBoxLicense1.Name = "TextBoxLicense1";
			this.TextBoxLicense1.Size = new System.Drawing.Size(50, 21);
			this.TextBoxLicense1.TabIndex = 6;
			this.TextBoxLicense1.WordWrap = false;
			this.TextBoxLicense1.TextChanged += new System.EventHandler(this.Change_label);
			// 
			// TextBoxLicense4
			// 
			this.TextBoxLicense4.Location = new System.Drawing.Point(39, 174);
			this.TextBoxLicense4.MaxLength = 5;
			this.TextBoxLicense4.Name = "TextBoxLicense4";
			this.TextBoxLicense4.Size = new System.Drawing.Size(50, 21);
			this.TextBoxLicense4.TabIndex = 9;
			this.TextBoxLicense4.WordWrap = false;
			this.TextBoxLicense4.TextChanged += new System.EventHandler(this.Change_label);
			// 
			// TextBoxLicense2
			// 
			this.TextBoxLicense2.Location = new System.Drawing.Point(96, 147);
			this.TextBoxLicense2.MaxLength = 5;
			this.TextBoxLicense2.Name = "TextBoxLicense2";
			this.TextBoxLicense2.Size = new System.Drawing.Size(50, 21);
			this.TextBoxLicense2.TabIndex = 7;
			this.TextBoxLicense2.WordWrap = false;
			this.TextBoxLicense2.TextChanged += new System.EventHandler(this.Change_label);
			// 
			// TextBoxLicense3
			// 
			this.TextBoxLicense3.Location = new System.Drawing.Point(153, 147);
			this.TextBoxLicense3.MaxLength = 5;
			this.TextBoxLicense3.Name = "TextBoxLicense3";
			this.TextBoxLicense3.Size = new System.Drawing.Size(50, 21);
			this.TextBoxLicense3.TabIndex = 8;
			this.TextBoxLicense3.WordWrap = false;
			this.TextBoxLicense3.TextChanged += new System.EventHandler(this.Change_label);
			// 
			// TextBoxLicense5
			// 
			this.TextBoxLicense5.Location = new System.Drawing.Point(96, 174);
			this.TextBoxLicense5.MaxLength = 5;
			this.TextBoxLicense5.Name = "TextBoxLicense5";
			this.TextBoxLicense5.Size = new System.Drawing.Size(50, 21);
			this.TextBoxLicense5.TabIndex = 10;
			this.TextBoxLicense5.WordWrap = false;
			this.TextBoxLicense5.TextChanged += new System.EventHandler(this.Change_label);
			// 
			// TextBoxLicense6
			// 
			this.TextBoxLicense6.Location = new System.Drawing.Point(153, 174);
			this.TextBoxLicense6.MaxLength = 5;
			this.TextBoxLicense6.Name = "TextBoxLicense6";
			this.TextBoxLicense6.Size = new System.Drawing.Size(50, 21);
			this.TextBoxLicense6.TabIndex = 11;
			this.TextBoxLicense6.WordWrap = false;
			this.TextBoxLicense6.TextChanged += new System.EventHandler(this.Change_label);
			// 
			// LicenseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.TextBoxLicense6);
			this.Controls.Add(this.TextBoxLicense5);
			this.Controls.Add(this.TextBoxLicense4);
			this.Controls.Add(this.TextBoxLicense3);
			this.Controls.Add(this.TextBoxLicense2);
			this.Controls.Add(this.TextBoxLicense1);
			this.Controls.Add(this.LabelNewLicenseTitle);
			this.Controls.Add(this.LabelLicensecode);
			this.Controls.Add(this.LabelImsiCode);
			this.Controls.Add(this.ButtonSave);
			this.Controls.Add(this.LabelActualLicenseTitle);
			this.Controls.Add(this.LabelImsiTitle);
			this.Menu = this.mainMenu1;
			this.Name = "LicenseForm";
			this.Text = "License";
			this.Deactivate += new System.EventHandler(this.LicenseForm_Deactivate);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label LabelImsiTitle;
		private System.Windows.Forms.Label LabelActualLicenseTitle;
		private System.Windows.Forms.Button ButtonSave;
		private System.Windows.Forms.Label LabelImsiCode;
		private System.Windows.Forms.Label LabelLicensecode;
		private System.Windows.Forms.Label LabelNewLicenseTitle;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TextBox TextBoxLicense1;
		private System.Windows.Forms.TextBox TextBoxLicense4;
		private System.Windows.Forms.TextBox TextBoxLicense2;
		private System.Windows.Forms.TextBox TextBoxLicense3;
		private System.Windows.Forms.TextBox TextBoxLicense5;
		private System.Windows.Forms.TextBox TextBoxLicense6;
	}
}
