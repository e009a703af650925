using System;
using System.Windows.Forms;


namespace alnolio
{
    /// <summary>
    /// Class that contains logo information for the about page
    /// </summary>
    public partial class About : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public About()
        {
            InitializeComponent();
            BackColor = Configuration.FormBackgroundColor;
            // This runs after InitializeComponent so that the controls it walks already exist.
            ChangeColorControls.ResizeChangeColorFormControls(this.Controls);
        }
        /// <summary>
        /// On form deactivate, close form
        /// </summary>
        private void About_Deactivate (object sender, EventArgs e)
        {
            // The screen closes as soon as another window takes focus.
            this.Close();
        }
    }
}
