/*
 * Takes a licence key and e-mail in a fixed dialog: OK or Enter passes both texts to
 * General.AddKey and AddEmail, and Cancel or Escape closes it without storing either.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using uTube_Grab_Manager.WorkingClasses;

namespace uTube_Grab_Manager
{
    /// <summary>
    /// Takes the licence key and the e-mail it was bought with. OK stores both; Cancel leaves the
    /// stored values as they were.
    /// </summary>
    public class frmEnterKey : Form
    {
        private LabelX lblKey;
        private LabelX lblEmail;
        private TextBoxX txtKey;
        private TextBoxX txtEmail;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public frmEnterKey()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblKey = new LabelX();
            this.lblEmail = new LabelX();
            this.txtKey = new TextBoxX();
            this.txtEmail = new TextBoxX();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.Location = new Point(12, 15);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new Size(75, 20);
            this.lblKey.Text = "License Key:";
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new Point(12, 41);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(75, 20);
            this.lblEmail.Text = "E-mail:";
            // 
            // txtKey
            // 
            this.txtKey.Border.Class = "TextBoxBorder";
            this.txtKey.Location = new Point(93, 15);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(259, 20);
            this.txtKey.TabIndex = 0;
            // 
            // txtEmail
            // 
            this.txtEmail.Border.Class = "TextBoxBorder";
            this.txtEmail.Location = new Point(93, 41);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(259, 20);
            this.txtEmail.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(196, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(277, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // frmEnterKey
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(364, 108);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnterKey";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter License Key";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            General.AddKey(txtKey.Text);
            General.AddEmail(txtEmail.Text);
            // This runs after both stores, so when ShowDialog returns OK, AddKey and AddEmail have
            // already run.
            DialogResult = DialogResult.OK;
        }
    }
}
