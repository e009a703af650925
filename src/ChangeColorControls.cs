/*
 * Applies the configured colors to each direct child in a control collection, and on the two
 * square-screen phone types first rescales that control to fit. Labels and check boxes get the
 * label text color, buttons get the button text and background colors, and any other type keeps
 * its colors.
 */
using System.Windows.Forms;
using alnolio.Properties;
using System.Drawing;

namespace alnolio
{
	class ChangeColorControls
	{
		public static void ResizeChangeColorFormControls(Control.ControlCollection controlCollection)
		{
			foreach (Control controlOneByOne in controlCollection)
			{
				if (CryptoPhoneInterface.TypeOfPhone == CryptoPhoneInterface.TypeOfPhoneEnum.PocketPcPhoneSquare || CryptoPhoneInterface.TypeOfPhone == CryptoPhoneInterface.TypeOfPhoneEnum.PocketPcPhoneSquareVGA)
				{
					// Tops above 5 scale by 214/294 and then move up 10 pixels, for example 294
					// becomes 204. Tops at 5 or less stay where they are.
					if (controlOneByOne.Top>5)
					{controlOneByOne.Top=(controlOneByOne.Top *214/294)-10;}
					controlOneByOne.Width = controlOneByOne.Size.Width-7;
					controlOneByOne.Height = controlOneByOne.Size.Height * 214 / 294;
					try
					{
						// The font shrinks by 2 points. If creating the new font fails, the
						// control keeps its old font.
						controlOneByOne.Font=new Font(controlOneByOne.Font.Name,controlOneByOne.Font.Size-2,controlOneByOne.Font.Style);
					}
					catch{}
				}

				// This compares exact types, so subclasses of Label, CheckBox or Button are not
				// recolored.
				if (controlOneByOne.GetType() == typeof(Label) || controlOneByOne.GetType()==typeof(CheckBox))
				{controlOneByOne.ForeColor=Configuration.LabelTextColor;}
				else if (controlOneByOne.GetType() == typeof(Button))
				{
					controlOneByOne.ForeColor = Configuration.ButtonTextColor;
					controlOneByOne.BackColor = Configuration.ButtonBackgroundColor;
				}
			}
		}
	}
}
