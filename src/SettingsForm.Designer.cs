namespace SmartGolfScorecard
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label _AdminUsernameLabel;
        private System.Windows.Forms.TextBox _AdminUsername;
        private System.Windows.Forms.MenuItem _OK;
        private System.Windows.Forms.MenuItem _Cancel;
        private System.Windows.Forms.TextBox _AdminPassword;
        private System.Windows.Forms.Label _AdminPasswordLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this._OK = new System.Windows.Forms.MenuItem();
            this._Cancel = new System.Windows.Forms.MenuItem();
            this._AdminUsernameLabel = new System.Windows.Forms.Label();
            this._AdminUsername = new System.Windows.Forms.TextBox();
            this._AdminPassword = new System.Windows.Forms.TextBox();
            this._AdminPasswordLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this._OK);
            this.mainMenu1.MenuItems.Add(this._Cancel);
            // 
            // _OK
            // 
            this._OK.Text = "OK";
            this._OK.Click += new System.EventHandler(this._OK_Click);
            // 
            // _Cancel
            // 
            this._Cancel.Text = "Cancel";
            this._Cancel.Click += new System.EventHandler(this._Cancel_Click);
            // 
            // _AdminUsernameLabel
            // 
            this._AdminUsernameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._AdminUsernameLabel.Location = new System.Drawing.Point(3, 11);
            this._AdminUsernameLabel.Name = "_AdminUsernameLabel";
            this._AdminUsernameLabel.Size = new System.Drawing.Size(68, 14);
            this._AdminUsernameLabel.Text = "Username";
            // 
            // _AdminUsername
            // 
            this._AdminUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._AdminUsername.Location = new System.Drawing.Point(3, 28);
            this._AdminUsername.Name = "_AdminUsername";
            this._AdminUsername.Size = new System.Drawing.Size(234, 21);
            this._AdminUsername.TabIndex = 1;
            // 
            // _AdminPassword
            // 
            this._AdminPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._AdminPassword.Location = new System.Drawing.Point(3, 76);
            this._AdminPassword.Name = "_AdminPassword";
            this._AdminPassword.PasswordChar = '*';
            this._AdminPassword.Size = new System.Drawing.Size(234, 21);
            this._AdminPassword.TabIndex = 3;
            // 
            // _AdminPasswordLabel
            // 
            this._AdminPasswordLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._AdminPasswordLabel.Location = new System.Drawing.Point(3, 59);
            this._AdminPasswordLabel.Name = "_AdminPasswordLabel";
            this._AdminPasswordLabel.Size = new System.Drawing.Size(68, 14);
            this._AdminPasswordLabel.Text = "Password";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this._AdminPassword);
            this.Controls.Add(this._AdminPasswordLabel);
            this.Controls.Add(this._AdminUsername);
            this.Controls.Add(this._AdminUsernameLabel);
            this.Menu = this.mainMenu1;
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
