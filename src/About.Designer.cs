namespace alnolio
{
    partial class About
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.Details = new System.Windows.Forms.Label();
            this.Team = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Details.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.Details.Location = new System.Drawing.Point(0, 277);
            this.Details.Name = "Details";
            this.Details.Size = new System.Drawing.Size(240, 17);
            this.Details.Text = "Copyright 2008 by selmelix, all rights reserved worldwide";
            this.Details.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Team
            // 
            this.Team.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.Team.Location = new System.Drawing.Point(1, 241);
            this.Team.Name = "Team";
            this.Team.Size = new System.Drawing.Size(236, 31);
            this.Team.Text = "Team: Member One, Member Two, Member Three, Member Four, Member Five, Member Six";
            this.Team.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(46, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 150);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.Title.Location = new System.Drawing.Point(0, 15);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(240, 23);
            this.Title.Text = "Alnolio v. 1.1";
            this.Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.Team);
            this.Controls.Add(this.Details);
            this.Name = "About";
            this.Text = "About";
            this.Deactivate += new System.EventHandler(this.About_Deactivate);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label Details;
        private System.Windows.Forms.Label Team;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label Title;
    }
}
