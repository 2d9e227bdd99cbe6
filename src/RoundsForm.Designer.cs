namespace SmartGolfScorecard
{
    partial class RoundsForm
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem();
            this._scorecardsMainMenu = new System.Windows.Forms.MainMenu();
            this._roundMenuItem = new System.Windows.Forms.MenuItem();
            this._newMenuItem = new System.Windows.Forms.MenuItem();
            this._editMenuItem = new System.Windows.Forms.MenuItem();
            this._deleteMenuItem = new System.Windows.Forms.MenuItem();
            this._spacerMenuItem = new System.Windows.Forms.MenuItem();
            this._activateMenuItem = new System.Windows.Forms.MenuItem();
            this._Scorecards = new System.Windows.Forms.ListView();
            this._dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._clubColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.basicHttpBinding_IGolfScorecardService11 = new SmartGolfScorecard.GolfScorecardService.BasicHttpBinding_IGolfScorecardService1();
            this._markMenuItem = new System.Windows.Forms.MenuItem();
            this._markUploadedMenuItem = new System.Windows.Forms.MenuItem();
            this._markNotUploadedMenuItem = new System.Windows.Forms.MenuItem();
            this._spacer2MenuItem = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // _scorecardsMainMenu
            // 
            this._scorecardsMainMenu.MenuItems.Add(this._roundMenuItem);
            // 
            // _roundMenuItem
            // 
            this._roundMenuItem.MenuItems.Add(this._newMenuItem);
            this._roundMenuItem.MenuItems.Add(this._editMenuItem);
            this._roundMenuItem.MenuItems.Add(this._deleteMenuItem);
            this._roundMenuItem.MenuItems.Add(this._spacerMenuItem);
            this._roundMenuItem.MenuItems.Add(this._activateMenuItem);
            this._roundMenuItem.MenuItems.Add(this._spacer2MenuItem);
            this._roundMenuItem.MenuItems.Add(this._markMenuItem);
            this._roundMenuItem.Text = "Round";
            // 
            // _newMenuItem
            // 
            this._newMenuItem.Text = "New";
            this._newMenuItem.Click += new System.EventHandler(this._newMenuItem_Click);
            // 
            // _editMenuItem
            // 
            this._editMenuItem.Text = "Edit";
            this._editMenuItem.Click += new System.EventHandler(this._editMenuItem_Click);
            // 
            // _deleteMenuItem
            // 
            this._deleteMenuItem.Text = "Delete";
            this._deleteMenuItem.Click += new System.EventHandler(this._deleteMenuItem_Click);
            // 
            // _spacerMenuItem
            // 
            this._spacerMenuItem.Enabled = false;
            this._spacerMenuItem.Text = "----------";
            // 
            // _activateMenuItem
            // 
            this._activateMenuItem.Text = "Activate";
            this._activateMenuItem.Click += new System.EventHandler(this._activateMenuItem_Click);
            // 
            // _Scorecards
            // 
            this._Scorecards.Columns.Add(this._dateColumnHeader);
            this._Scorecards.Columns.Add(this._clubColumnHeader);
            this._Scorecards.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Scorecards.FullRowSelect = true;
            listViewItem1.Text = "3/1/2009";
            listViewItem1.SubItems.Add("Blue Water Resourt");
            this._Scorecards.Items.Add(listViewItem1);
            this._Scorecards.Location = new System.Drawing.Point(0, 0);
            this._Scorecards.Name = "_Scorecards";
            this._Scorecards.Size = new System.Drawing.Size(240, 268);
            this._Scorecards.TabIndex = 0;
            this._Scorecards.View = System.Windows.Forms.View.Details;
            // 
            // _dateColumnHeader
            // 
            this._dateColumnHeader.Text = "Date";
            this._dateColumnHeader.Width = 80;
            // 
            // _clubColumnHeader
            // 
            this._clubColumnHeader.Text = "Club";
            this._clubColumnHeader.Width = 130;
            // 
            // basicHttpBinding_IGolfScorecardService11
            // 
            this.basicHttpBinding_IGolfScorecardService11.AllowAutoRedirect = false;
            this.basicHttpBinding_IGolfScorecardService11.ConnectionGroupName = "";
            this.basicHttpBinding_IGolfScorecardService11.Credentials = null;
            this.basicHttpBinding_IGolfScorecardService11.EnableDecompression = false;
            this.basicHttpBinding_IGolfScorecardService11.PreAuthenticate = false;
            this.basicHttpBinding_IGolfScorecardService11.Proxy = null;
            this.basicHttpBinding_IGolfScorecardService11.RequestEncoding = null;
            this.basicHttpBinding_IGolfScorecardService11.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Default;
            this.basicHttpBinding_IGolfScorecardService11.Timeout = 100000;
            this.basicHttpBinding_IGolfScorecardService11.Url = "http://scorecard-server.example:7777/always-here";
            this.basicHttpBinding_IGolfScorecardService11.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; MS Web Services Client Protocol 2.0.50727.3082" +
    ")";
            // 
            // _markMenuItem
            // 
            this._markMenuItem.MenuItems.Add(this._markUploadedMenuItem);
            this._markMenuItem.MenuItems.Add(this._markNotUploadedMenuItem);
            this._markMenuItem.Text = "Mark";
            // 
            // _markUploadedMenuItem
            // 
            this._markUploadedMenuItem.Text = "Uploaded";
            this._markUploadedMenuItem.Click += new System.EventHandler(this._markUploadedMenuItem_Click);
            // 
            // _markNotUploadedMenuItem
            // 
            this._markNotUploadedMenuItem.Text = "Not Uploaded";
            this._markNotUploadedMenuItem.Click += new System.EventHandler(this._markNotUploadedMenuItem_Click);
            // 
            // _spacer2MenuItem
            // 
            this._spacer2MenuItem.Enabled = false;
            this._spacer2MenuItem.Text = "----------";
            // 
            // RoundsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this._Scorecards);
            this.Menu = this._scorecardsMainMenu;
            this.Name = "RoundsForm";
            this.Text = "Rounds";
            this.Load += new System.EventHandler(this.RoundsForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.MainMenu _scorecardsMainMenu;
        private System.Windows.Forms.ListView _Scorecards;
        private System.Windows.Forms.ColumnHeader _dateColumnHeader;
        private System.Windows.Forms.ColumnHeader _clubColumnHeader;
        private System.Windows.Forms.MenuItem _roundMenuItem;
        private System.Windows.Forms.MenuItem _newMenuItem;
        private System.Windows.Forms.MenuItem _editMenuItem;
        private System.Windows.Forms.MenuItem _deleteMenuItem;
        private System.Windows.Forms.MenuItem _spacerMenuItem;
        private System.Windows.Forms.MenuItem _activateMenuItem;
        private SmartGolfScorecard.GolfScorecardService.BasicHttpBinding_IGolfScorecardService1 basicHttpBinding_IGolfScorecardService11;
        private System.Windows.Forms.MenuItem _markMenuItem;
        private System.Windows.Forms.MenuItem _markUploadedMenuItem;
        private System.Windows.Forms.MenuItem _markNotUploadedMenuItem;
        private System.Windows.Forms.MenuItem _spacer2MenuItem;
    }
}
