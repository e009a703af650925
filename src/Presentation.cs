/*
 * Shows a four-tab help form of fixed text and icons. InitializeComponent builds every control,
 * the constructor then loads four themed icon bitmaps from image files, and ResizeForm shrinks the
 * tab control on square screens and recolours each page. Dispose releases those bitmaps along with
 * the designer components.
 */
using System.Drawing;
using System.Windows.Forms;



namespace alnolio
{
    public class Presentation : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabContacts;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelOther6;
        private System.Windows.Forms.Label labelOther5;
        private System.Windows.Forms.Label labelOther4;
        private System.Windows.Forms.Label labelOther2;
        private System.Windows.Forms.Label labelOther3;
        private System.Windows.Forms.Label labelOther1;
        private System.Windows.Forms.TabPage tabConf;
        private System.Windows.Forms.Label labelConf11;
        private System.Windows.Forms.Label labelConf10;
        private System.Windows.Forms.Label labelConf9;
        private System.Windows.Forms.Label labelConf8;
        private System.Windows.Forms.Label labelConf7;
        private System.Windows.Forms.Label labelConf6;
        private System.Windows.Forms.Label labelConf5;
        private System.Windows.Forms.Label labelConf4;
        private System.Windows.Forms.Label labelConf3;
        private System.Windows.Forms.Label labelConf2;
        private System.Windows.Forms.Label labelConf1;
        private System.Windows.Forms.TabPage tabUse;
        private System.Windows.Forms.Label labelUse4;
        private System.Windows.Forms.PictureBox pictureUsePadLockOpen;
        private System.Windows.Forms.PictureBox pictureUsePadLockClose;
        private System.Windows.Forms.Label labelUse3;
        private System.Windows.Forms.PictureBox pictureUseHangUp;
        private System.Windows.Forms.Label labelUse2;
        private System.Windows.Forms.Label labelUse0;
        private System.Windows.Forms.PictureBox pictureUseCall;
        private System.Windows.Forms.Label labelUse1;
        private System.Windows.Forms.TabPage tabCalls;
        private System.Windows.Forms.Label labelCall3;
        private System.Windows.Forms.Label labelCall2;
        private System.Windows.Forms.Label labelCall1;
        private System.Windows.Forms.PictureBox pictureTitle;
        private System.Windows.Forms.TabControl tabPres;

        public Presentation()
        {
            // Must run first: the picture boxes assigned below are only created inside
            // InitializeComponent.
            this.InitializeComponent();
            // Each path is the image root, an icon prefix, the selected theme and the extension,
            // so changing the theme swaps all four icons together; a missing file makes the Bitmap
            // constructor throw and the form never opens.
            pictureUseCall.Image = new Bitmap(Configuration.RootPathImages + "call_" + Configuration.ThemeSelected + Configuration.Extension);
                pictureUseHangUp.Image = new Bitmap(Configuration.RootPathImages + "hangup_" + Configuration.ThemeSelected + Configuration.Extension);
                pictureUsePadLockClose.Image = new Bitmap(Configuration.RootPathImages + "padlockclose_" + Configuration.ThemeSelected + Configuration.Extension);
                pictureUsePadLockOpen.Image = new Bitmap(Configuration.RootPathImages + "padlockopen_" + Configuration.ThemeSelected + Configuration.Extension);
            this.ResizeForm();
        }

        private void Presentation_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Close();

        }

        private void ResizeForm()
        {
            if (CryptoPhoneInterface.TypeOfPhone == CryptoPhoneInterface.TypeOfPhoneEnum.PocketPcPhoneSquare || CryptoPhoneInterface.TypeOfPhone == CryptoPhoneInterface.TypeOfPhoneEnum.PocketPcPhoneSquareVGA)
            {
                // Integer arithmetic multiplies before dividing to keep precision; the designer
                // height 294 becomes 294 * 214 / 294 - 8 = 206, and a top of 0 stays 0.
                tabPres.Top = tabPres.Top * 214 / 294;
                tabPres.Height = tabPres.Height * 214 / 294 - 8;
                // Rebuilds the font one point smaller with the same face and style, because Font
                // size is read-only.
                tabPres.Font = new Font(tabPres.Font.Name, tabPres.Font.Size - 1, tabPres.Font.Style);
            }

            // The foreach casts each child to TabPage, so tabPres must hold only tab pages, as
            // InitializeComponent adds them.
            foreach (TabPage tab in tabPres.Controls)
            {
                tab.BackColor = Configuration.FormBackgroundColor;
                ChangeColorControls.ResizeChangeColorFormControls(tab.Controls);
            }
        }

        protected override void Dispose(
            bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check is what keeps
            // this line from throwing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The four icons loaded from files in the constructor; Dispose runs again when
            // Closing calls Close.
            if (disposing)
            {
                foreach (PictureBox picture in new PictureBox[] { pictureUseCall, pictureUseHangUp, pictureUsePadLockClose, pictureUsePadLockOpen })
                    if (picture.Image != null) picture.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container until all children are added and sized, then
        /// resumed in the same order. Tabs appear in the order they are added, Chiamate first. The
        /// tab control's 240x294 size matches the client size that ResizeForm later scales.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Presentation));
            this.tabContacts = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.labelOther6 = new System.Windows.Forms.Label();
            this.labelOther5 = new System.Windows.Forms.Label();
            this.labelOther4 = new System.Windows.Forms.Label();
            this.labelOther2 = new System.Windows.Forms.Label();
            this.labelOther3 = new System.Windows.Forms.Label();
            this.labelOther1 = new System.Windows.Forms.Label();
            this.tabConf = new System.Windows.Forms.TabPage();
            this.labelConf11 = new System.Windows.Forms.Label();
            this.labelConf10 = new System.Windows.Forms.Label();
            this.labelConf9 = new System.Windows.Forms.Label();
            this.labelConf8 = new System.Windows.Forms.Label();
            this.labelConf7 = new System.Windows.Forms.Label();
            this.labelConf6 = new System.Windows.Forms.Label();
            this.labelConf5 = new System.Windows.Forms.Label();
            this.labelConf4 = new System.Windows.Forms.Label();
            this.labelConf3 = new System.Windows.Forms.Label();
            this.labelConf2 = new System.Windows.Forms.Label();
            this.labelConf1 = new System.Windows.Forms.Label();
            this.tabUse = new System.Windows.Forms.TabPage();
            this.labelUse4 = new System.Windows.Forms.Label();
            this.pictureUsePadLockOpen = new System.Windows.Forms.PictureBox();
            this.pictureUsePadLockClose = new System.Windows.Forms.PictureBox();
            this.labelUse3 = new System.Windows.Forms.Label();
            this.pictureUseHangUp = new System.Windows.Forms.PictureBox();
            this.labelUse2 = new System.Windows.Forms.Label();
            this.labelUse0 = new System.Windows.Forms.Label();
            this.pictureUseCall = new System.Windows.Forms.PictureBox();
            this.labelUse1 = new System.Windows.Forms.Label();
            this.tabCalls = new System.Windows.Forms.TabPage();
            this.labelCall3 = new System.Windows.Forms.Label();
            this.labelCall2 = new System.Windows.Forms.Label();
            this.labelCall1 = new System.Windows.Forms.Label();
            this.pictureTitle = new System.Windows.Forms.PictureBox();
            this.tabPres = new System.Windows.Forms.TabControl();
            this.tabContacts.SuspendLayout();
            this.tabConf.SuspendLayout();
            this.tabUse.SuspendLayout();
            this.tabCalls.SuspendLayout();
            this.tabPres.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabContacts
            // 
            this.tabContacts.Controls.Add(this.label5);
            this.tabContacts.Controls.Add(this.labelOther6);
            this.tabContacts.Controls.Add(this.labelOther5);
            this.tabContacts.Controls.Add(this.labelOther4);
            this.tabContacts.Controls.Add(this.labelOther2);
            this.tabContacts.Controls.Add(this.labelOther3);
            this.tabContacts.Controls.Add(this.labelOther1);
            this.tabContacts.Location = new System.Drawing.Point(0, 0);
            this.tabContacts.Name = "tabContacts";
            this.tabContacts.Size = new System.Drawing.Size(232, 268);
            this.tabContacts.Text = "Varie";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(0, 219);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(220, 61);
            this.label5.Text = "In questa sezione è possibile visualizzare il codice attivazione della sim (necessaria per registrare il prodotto), la licenza corrente e cambiare la propria chiave di licenza.";
            // 
            // labelOther6
            // 
            this.labelOther6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelOther6.Location = new System.Drawing.Point(1, 199);
            this.labelOther6.Name = "labelOther6";
            this.labelOther6.Size = new System.Drawing.Size(220, 20);
            this.labelOther6.Text = "Licenza";
            // 
            // labelOther5
            // 
            this.labelOther5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOther5.Location = new System.Drawing.Point(1, 129);
            this.labelOther5.Name = "labelOther5";
            this.labelOther5.Size = new System.Drawing.Size(220, 75);
            this.labelOther5.Text = resources.GetString("labelOther5.Text");
            // 
            // labelOther4
            // 
            this.labelOther4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelOther4.Location = new System.Drawing.Point(1, 109);
            this.labelOther4.Name = "labelOther4";
            this.labelOther4.Size = new System.Drawing.Size(220, 20);
            this.labelOther4.Text = "Ultime chiamate";
            // 
            // labelOther2
            // 
            this.labelOther2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelOther2.Location = new System.Drawing.Point(5, 30);
            this.labelOther2.Name = "labelOther2";
            this.labelOther2.Size = new System.Drawing.Size(100, 20);
            this.labelOther2.Text = "Contatti";
            // 
            // labelOther3
            // 
            this.labelOther3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOther3.Location = new System.Drawing.Point(1, 50);
            this.labelOther3.Name = "labelOther3";
            this.labelOther3.Size = new System.Drawing.Size(220, 68);
            this.labelOther3.Text = "Con questa opzione del menu potrete accedere alla vostra rubrica di windows mobile per selezionare il numero da chiamare";
            // 
            // labelOther1
            // 
            this.labelOther1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelOther1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelOther1.Location = new System.Drawing.Point(0, 0);
            this.labelOther1.Name = "labelOther1";
            this.labelOther1.Size = new System.Drawing.Size(232, 35);
            this.labelOther1.Text = "Altri menu";
            this.labelOther1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabConf
            // 
            this.tabConf.AutoScroll = true;
            this.tabConf.Controls.Add(this.labelConf11);
            this.tabConf.Controls.Add(this.labelConf10);
            this.tabConf.Controls.Add(this.labelConf9);
            this.tabConf.Controls.Add(this.labelConf8);
            this.tabConf.Controls.Add(this.labelConf7);
            this.tabConf.Controls.Add(this.labelConf6);
            this.tabConf.Controls.Add(this.labelConf5);
            this.tabConf.Controls.Add(this.labelConf4);
            this.tabConf.Controls.Add(this.labelConf3);
            this.tabConf.Controls.Add(this.labelConf2);
            this.tabConf.Controls.Add(this.labelConf1);
            this.tabConf.Location = new System.Drawing.Point(0, 0);
            this.tabConf.Name = "tabConf";
            this.tabConf.Size = new System.Drawing.Size(240, 271);
            this.tabConf.Text = "Configurazione";
            // 
            // labelConf11
            // 
            this.labelConf11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelConf11.Location = new System.Drawing.Point(1, 490);
            this.labelConf11.Name = "labelConf11";
            this.labelConf11.Size = new System.Drawing.Size(220, 119);
            this.labelConf11.Text = resources.GetString("labelConf11.Text");
            // 
            // labelConf10
            // 
            this.labelConf10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelConf10.Location = new System.Drawing.Point(0, 470);
            this.labelConf10.Name = "labelConf10";
            this.labelConf10.Size = new System.Drawing.Size(100, 20);
            this.labelConf10.Text = "Opzioni lingue";
            // 
            // labelConf9
            // 
            this.labelConf9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelConf9.Location = new System.Drawing.Point(1, 370);
            this.labelConf9.Name = "labelConf9";
            this.labelConf9.Size = new System.Drawing.Size(220, 112);
            this.labelConf9.Text = resources.GetString("labelConf9.Text");
            // 
            // labelConf8
            // 
            this.labelConf8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelConf8.Location = new System.Drawing.Point(1, 350);
            this.labelConf8.Name = "labelConf8";
            this.labelConf8.Size = new System.Drawing.Size(220, 20);
            this.labelConf8.Text = "Opzioni temi";
            // 
            // labelConf7
            // 
            this.labelConf7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelConf7.Location = new System.Drawing.Point(1, 260);
            this.labelConf7.Name = "labelConf7";
            this.labelConf7.Size = new System.Drawing.Size(220, 90);
            this.labelConf7.Text = resources.GetString("labelConf7.Text");
            // 
            // labelConf6
            // 
            this.labelConf6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelConf6.Location = new System.Drawing.Point(0, 240);
            this.labelConf6.Name = "labelConf6";
            this.labelConf6.Size = new System.Drawing.Size(220, 20);
            this.labelConf6.Text = "Opzioni cronologia";
            // 
            // labelConf5
            // 
            this.labelConf5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelConf5.Location = new System.Drawing.Point(1, 160);
            this.labelConf5.Name = "labelConf5";
            this.labelConf5.Size = new System.Drawing.Size(220, 65);
            this.labelConf5.Text = "In questa sezione è possibile configurare la risposta automatica alle chiamate (utile in caso di utilizzo dell’auricolare) e l’avvio automatico dell’applicazione all’accensione del telefono.";
            // 
            // labelConf4
            // 
            this.labelConf4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelConf4.Location = new System.Drawing.Point(1, 140);
            this.labelConf4.Name = "labelConf4";
            this.labelConf4.Size = new System.Drawing.Size(220, 20);
            this.labelConf4.Text = "Opzioni Applicazione";
            // 
            // labelConf3
            // 
            this.labelConf3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelConf3.Location = new System.Drawing.Point(1, 60);
            this.labelConf3.Name = "labelConf3";
            this.labelConf3.Size = new System.Drawing.Size(220, 87);
            this.labelConf3.Text = "In questa schermata è possibile selezionare la suoneria, aggiungere nuove suonerie (in formato .wav), eliminarle oppure selezionare mute se si desidera mettere alnolio in modalità sicura.";
            // 
            // labelConf2
            // 
            this.labelConf2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelConf2.Location = new System.Drawing.Point(1, 40);
            this.labelConf2.Name = "labelConf2";
            this.labelConf2.Size = new System.Drawing.Size(220, 20);
            this.labelConf2.Text = "Opzioni suoni";
            // 
            // labelConf1
            // 
            this.labelConf1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelConf1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelConf1.Location = new System.Drawing.Point(0, 0);
            this.labelConf1.Name = "labelConf1";
            this.labelConf1.Size = new System.Drawing.Size(227, 20);
            this.labelConf1.Text = "Configurazione";
            this.labelConf1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabUse
            // 
            this.tabUse.AutoScroll = true;
            this.tabUse.Controls.Add(this.labelUse4);
            this.tabUse.Controls.Add(this.pictureUsePadLockOpen);
            this.tabUse.Controls.Add(this.pictureUsePadLockClose);
            this.tabUse.Controls.Add(this.labelUse3);
            this.tabUse.Controls.Add(this.pictureUseHangUp);
            this.tabUse.Controls.Add(this.labelUse2);
            this.tabUse.Controls.Add(this.labelUse0);
            this.tabUse.Controls.Add(this.pictureUseCall);
            this.tabUse.Controls.Add(this.labelUse1);
            this.tabUse.Location = new System.Drawing.Point(0, 0);
            this.tabUse.Name = "tabUse";
            this.tabUse.Size = new System.Drawing.Size(232, 268);
            this.tabUse.Text = "Utilizzo";
            // 
            // labelUse4
            // 
            this.labelUse4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelUse4.Location = new System.Drawing.Point(1, 269);
            this.labelUse4.Name = "labelUse4";
            this.labelUse4.Size = new System.Drawing.Size(220, 54);
            this.labelUse4.Text = "Il menu a destra permette di accedere alle ultime chiamate effettuate e ricevute, mentre quello a sinistra fa accedere ai menu di configurazione ";
            // 
            // pictureUsePadLockOpen
            // 
            this.pictureUsePadLockOpen.Location = new System.Drawing.Point(3, 229);
            this.pictureUsePadLockOpen.Name = "pictureUsePadLockOpen";
            this.pictureUsePadLockOpen.Size = new System.Drawing.Size(25, 25);
            this.pictureUsePadLockOpen.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // pictureUsePadLockClose
            // 
            this.pictureUsePadLockClose.Location = new System.Drawing.Point(34, 229);
            this.pictureUsePadLockClose.Name = "pictureUsePadLockClose";
            this.pictureUsePadLockClose.Size = new System.Drawing.Size(25, 25);
            this.pictureUsePadLockClose.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // labelUse3
            // 
            this.labelUse3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelUse3.Location = new System.Drawing.Point(1, 161);
            this.labelUse3.Name = "labelUse3";
            this.labelUse3.Size = new System.Drawing.Size(220, 69);
            this.labelUse3.Text = "L’immagine del lucchetto permette di sapere quando la telefonata diviene sicura. Una volta raggiunto lo stato sicuro sarà possibile parlare in piena sicurezza.";
            // 
            // pictureUseHangUp
            // 
            this.pictureUseHangUp.Location = new System.Drawing.Point(7, 133);
            this.pictureUseHangUp.Name = "pictureUseHangUp";
            this.pictureUseHangUp.Size = new System.Drawing.Size(25, 25);
            this.pictureUseHangUp.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // labelUse2
            // 
            this.labelUse2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelUse2.Location = new System.Drawing.Point(1, 106);
            this.labelUse2.Name = "labelUse2";
            this.labelUse2.Size = new System.Drawing.Size(220, 31);
            this.labelUse2.Text = "Per interrompere la chiamata premere il tasto";
            // 
            // labelUse0
            // 
            this.labelUse0.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelUse0.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelUse0.Location = new System.Drawing.Point(0, 0);
            this.labelUse0.Name = "labelUse0";
            this.labelUse0.Size = new System.Drawing.Size(221, 23);
            this.labelUse0.Text = "Utilizzo";
            this.labelUse0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureUseCall
            // 
            this.pictureUseCall.Location = new System.Drawing.Point(7, 78);
            this.pictureUseCall.Name = "pictureUseCall";
            this.pictureUseCall.Size = new System.Drawing.Size(25, 25);
            this.pictureUseCall.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // labelUse1
            // 
            this.labelUse1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelUse1.Location = new System.Drawing.Point(1, 29);
            this.labelUse1.Name = "labelUse1";
            this.labelUse1.Size = new System.Drawing.Size(220, 48);
            this.labelUse1.Text = "Questa schermata permette di chiamare. È sufficiente comporre il numero di telefono e premere il pulsante";
            // 
            // tabCalls
            // 
            this.tabCalls.Controls.Add(this.labelCall3);
            this.tabCalls.Controls.Add(this.labelCall2);
            this.tabCalls.Controls.Add(this.labelCall1);
            this.tabCalls.Controls.Add(this.pictureTitle);
            this.tabCalls.Location = new System.Drawing.Point(0, 0);
            this.tabCalls.Name = "tabCalls";
            this.tabCalls.Size = new System.Drawing.Size(240, 271);
            this.tabCalls.Text = "Chiamate";
            // 
            // labelCall3
            // 
            this.labelCall3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelCall3.Location = new System.Drawing.Point(1, 178);
            this.labelCall3.Name = "labelCall3";
            this.labelCall3.Size = new System.Drawing.Size(220, 76);
            this.labelCall3.Text = "Sarai così protetto da qualunque malintenzionato voglia ascoltare le tue conversazioni private. Il tutto al costo di una normale chiamata dati!";
            // 
            // labelCall2
            // 
            this.labelCall2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelCall2.Location = new System.Drawing.Point(1, 104);
            this.labelCall2.Name = "labelCall2";
            this.labelCall2.Size = new System.Drawing.Size(220, 59);
            this.labelCall2.Text = "Con alnolio avrai la sicurezza di:\n -Conversare in maniera sicura\n -Evitare qualunque tipo di intercettazione sul telefono o sulla linea gsm";
            // 
            // labelCall1
            // 
            this.labelCall1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelCall1.Location = new System.Drawing.Point(1, 50);
            this.labelCall1.Name = "labelCall1";
            this.labelCall1.Size = new System.Drawing.Size(220, 54);
            this.labelCall1.Text = "Questa e' l'applicazione che cambierà il tuo modo di comunicare in maniera sicura con il tuo dispositivo GSM";
            // 
            // pictureTitle
            // 
            this.pictureTitle.Image = ((System.Drawing.Image)(resources.GetObject("pictureTitle.Image")));
            this.pictureTitle.Location = new System.Drawing.Point(31, 1);
            this.pictureTitle.Name = "pictureTitle";
            this.pictureTitle.Size = new System.Drawing.Size(178, 38);
            // 
            // tabPres
            // 
            this.tabPres.Controls.Add(this.tabCalls);
            this.tabPres.Controls.Add(this.tabUse);
            this.tabPres.Controls.Add(this.tabConf);
            this.tabPres.Controls.Add(this.tabContacts);
            this.tabPres.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabPres.Location = new System.Drawing.Point(0, 0);
            this.tabPres.Name = "tabPres";
            this.tabPres.SelectedIndex = 0;
            this.tabPres.Size = new System.Drawing.Size(240, 294);
            this.tabPres.TabIndex = 0;
            // 
            // Presentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(50, 50);
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.tabPres);
            this.Name = "Presentation";
            this.Text = "Presentazione";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Presentation_Closing);
            this.tabContacts.ResumeLayout(false);
            this.tabConf.ResumeLayout(false);
            this.tabUse.ResumeLayout(false);
            this.tabCalls.ResumeLayout(false);
            this.tabPres.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
