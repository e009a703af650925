/*
 * Shows the stored license and a code derived from the phone's IMSI, and takes a new 30-character
 * license typed into six five-character boxes. Saving writes the text to License.xml first, and
 * License.VerifyLicense then reads it back and checks it. As a result, a code that fails the check
 * still replaces the stored one. The form closes whenever it is deactivated.
 */
using System;
using System.Windows.Forms;
using alnolio.Properties;

namespace alnolio
{
	public partial class LicenseForm : Form
	{
		public LicenseForm()
		{
			InitializeComponent();
			LabelLicensecode.Text= XmlManagement.ReadElement("/License",Configuration.AbPath +@"\System\License.xml");
			//Controllo la validità della sim
			if (RegistryManage.GetRegKey(@"\SOFTWARE\Apps\Selmelix\alnolio","IMSIAvailable")!="1")
			{ MessageBox.Show(Configuration.GetLanguageString("NotValidSim"), Configuration.GetLanguageString("TitleForm"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);}
			else
			{
				// long.Parse throws if the registry value is not a plain integer.
				long IMSiLong = long.Parse(RegistryManage.GetRegKey(@"\SOFTWARE\Apps\Selmelix\alnolio", "IMSI"));
				// This is the same transform VerifyLicense applies, using integer division. For
				// example, 1000000000 gives 1000000000 - 100000000 - 1234321 = 898765679.
				IMSiLong = IMSiLong - (IMSiLong / 10) - 1234321;
				LabelImsiCode.Text = IMSiLong.ToString();
			}

			this.BackColor = Configuration.FormBackgroundColor;
			//Modifico le proprietà dei controlli nel form
			ChangeColorControls.ResizeChangeColorFormControls(Controls);
			this.Text=Configuration.GetLanguageString("TitleForm");
			LabelImsiTitle.Text=Configuration.GetLanguageString("TitleIMSI");
			LabelActualLicenseTitle.Text=Configuration.GetLanguageString("TitleLicense");
			LabelNewLicenseTitle.Text=Configuration.GetLanguageString("InsertNewLicense");
			ButtonSave.Text=Configuration.GetLanguageString("SaveButton");
		}


		///<summary>
		///Cambia la language della maschera
		///</summary>
		private void ChangeLanguage()
		{
			// Only the localized titles are reapplied. LabelImsiCode and LabelLicensecode hold
			// data and are left unchanged.
			LabelImsiTitle.Text=Configuration.GetLanguageString("TitleIMSI");
			LabelActualLicenseTitle.Text=Configuration.GetLanguageString("TitleLicense");
			ButtonSave.Text=Configuration.GetLanguageString("SaveButton");
			LabelNewLicenseTitle.Text=Configuration.GetLanguageString("InsertNewLicense");
			this.Text=Configuration.GetLanguageString("TitleForm");
		}

		private void ButtonSave_Click(object sender, EventArgs e)
		{
			//Controllo la validità della licenza digitata
			string licenseCryptedString=TextBoxLicense1.Text+TextBoxLicense2.Text+TextBoxLicense3.Text+TextBoxLicense4.Text+TextBoxLicense5.Text+TextBoxLicense6.Text;
			// A length of 30 means all six boxes are full at their MaxLength of 5. If any box is
			// shorter, the length error is shown and nothing is saved.
			if (licenseCryptedString.Length==30)
			{
				XmlManagement.WriteXMLElement("/License",licenseCryptedString,Configuration.AbPath +@"\System\License.xml");
				LabelLicensecode.Text=licenseCryptedString;
				MessageBox.Show(Configuration.GetLanguageString("NewLicenseSavedMessage"),Configuration.GetLanguageString("TitleForm"),MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				// VerifyLicense hashes the file just written. On a mismatch it shows its own
				// NotValidLicense message before returning false.
				if (License.VerifyLicense())
				{					
					MessageBox.Show(Configuration.GetLanguageString("ValidLicenseCode"), Configuration.GetLanguageString("TitleForm"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					this.Close();
				}
				else
				{ MessageBox.Show(Configuration.GetLanguageString("NotValidLicense"), Configuration.GetLanguageString("TitleForm"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
			}
			else
			{ MessageBox.Show(Configuration.GetLanguageString("LicenseLenghtNotValid"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }
		}

		private void Change_label(object sender, EventArgs e)
		{
			TextBox tbtmp = (TextBox)sender;
			// Focus moves on by matching the sender's Name string, so renaming a box breaks this.
			// Box 6 has no case, so focus stays there.
			if (tbtmp.Text.Length==5)
			{
				switch (tbtmp.Name)
				{
					case "TextBoxLicense1": TextBoxLicense2.Focus(); break;
					case "TextBoxLicense2": TextBoxLicense3.Focus(); break;
					case "TextBoxLicense3": TextBoxLicense4.Focus(); break;
					case "TextBoxLicense4": TextBoxLicense5.Focus(); break;
					case "TextBoxLicense5": TextBoxLicense6.Focus(); break;
				}
			}
		}

		/// <summary>
		/// Losing activation closes the form instead of leaving it open behind other windows.
		/// </summary>
		private void LicenseForm_Deactivate(object sender, EventArgs e)
		{
			this.Close();
		}


	}
}
