namespace SmartGolfScorecard
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu m_MainMenu;
        private System.Windows.Forms.MenuItem _activeRoundMenuItem;
        private System.Windows.Forms.MenuItem m_mainMenuItem;
        private System.Windows.Forms.MenuItem _ClubsMenuItem;
        private System.Windows.Forms.MenuItem _GolferMenuItem;
        private System.Windows.Forms.MenuItem _roundsMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _activeRoundsLabel;
        private System.Windows.Forms.MenuItem _SettingsMenuItem;
        private System.Windows.Forms.Label _golfersLabel;
        private System.Windows.Forms.Label _golfers;
        private System.Windows.Forms.Label _clubs;
        private System.Windows.Forms.Label _clubsLabel;
        private System.Windows.Forms.Label _rounds;
        private System.Windows.Forms.Label _roundsLabel;
        private System.Windows.Forms.Button _downloadGolfers;
        private System.Windows.Forms.Button _downloadClubs;
        private System.Windows.Forms.Button _uploadRounds;
        private System.Windows.Forms.Panel _statusPanel;
        private System.Windows.Forms.Label _statusLabel;
        private System.Windows.Forms.ProgressBar _progressBar;
        private System.Windows.Forms.ListView _summaryListView;
        private System.Windows.Forms.ColumnHeader _frontColumnHeader;
        private System.Windows.Forms.ColumnHeader _backColumnHeader;
        private System.Windows.Forms.ColumnHeader _totalColumnHeader;
        private System.Windows.Forms.ColumnHeader _plusMinusColumnHeader;
        private System.Windows.Forms.ColumnHeader _golferColumnHeader;
        private System.Windows.Forms.MenuItem _separatorMenuItem;
        private System.Windows.Forms.MenuItem _exitMenuItem;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_MainMenu = new System.Windows.Forms.MainMenu();
            this._activeRoundMenuItem = new System.Windows.Forms.MenuItem();
            this.m_mainMenuItem = new System.Windows.Forms.MenuItem();
            this._ClubsMenuItem = new System.Windows.Forms.MenuItem();
            this._GolferMenuItem = new System.Windows.Forms.MenuItem();
            this._roundsMenuItem = new System.Windows.Forms.MenuItem();
            this._SettingsMenuItem = new System.Windows.Forms.MenuItem();
            this._separatorMenuItem = new System.Windows.Forms.MenuItem();
            this._exitMenuItem = new System.Windows.Forms.MenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this._activeRoundsLabel = new System.Windows.Forms.Label();
            this._golfersLabel = new System.Windows.Forms.Label();
            this._golfers = new System.Windows.Forms.Label();
            this._clubs = new System.Windows.Forms.Label();
            this._clubsLabel = new System.Windows.Forms.Label();
            this._rounds = new System.Windows.Forms.Label();
            this._roundsLabel = new System.Windows.Forms.Label();
            this._downloadGolfers = new System.Windows.Forms.Button();
            this._downloadClubs = new System.Windows.Forms.Button();
            this._uploadRounds = new System.Windows.Forms.Button();
            this._statusPanel = new System.Windows.Forms.Panel();
            this._statusLabel = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._summaryListView = new System.Windows.Forms.ListView();
            this._golferColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._frontColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._backColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._totalColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._plusMinusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MainMenu
            // 
            this.m_MainMenu.MenuItems.Add(this._activeRoundMenuItem);
            this.m_MainMenu.MenuItems.Add(this.m_mainMenuItem);
            // 
            // _activeRoundMenuItem
            // 
            this._activeRoundMenuItem.Text = "Active Round";
            this._activeRoundMenuItem.Click += new System.EventHandler(this._activeRoundMenuItem_Click);
            // 
            // m_mainMenuItem
            // 
            this.m_mainMenuItem.MenuItems.Add(this._ClubsMenuItem);
            this.m_mainMenuItem.MenuItems.Add(this._GolferMenuItem);
            this.m_mainMenuItem.MenuItems.Add(this._roundsMenuItem);
            this.m_mainMenuItem.MenuItems.Add(this._SettingsMenuItem);
            this.m_mainMenuItem.MenuItems.Add(this._separatorMenuItem);
            this.m_mainMenuItem.MenuItems.Add(this._exitMenuItem);
            this.m_mainMenuItem.Text = "Menu";
            // 
            // _ClubsMenuItem
            // 
            this._ClubsMenuItem.Text = "Clubs";
            this._ClubsMenuItem.Click += new System.EventHandler(this._ClubsMenuItem_Click);
            // 
            // _GolferMenuItem
            // 
            this._GolferMenuItem.Text = "Golfers";
            this._GolferMenuItem.Click += new System.EventHandler(this._GolferMenuItem_Click);
            // 
            // _roundsMenuItem
            // 
            this._roundsMenuItem.Text = "Rounds";
            this._roundsMenuItem.Click += new System.EventHandler(this._roundsMenuItem_Click);
            // 
            // _SettingsMenuItem
            // 
            this._SettingsMenuItem.Text = "Settings";
            this._SettingsMenuItem.Click += new System.EventHandler(this._SettingsMenuItem_Click);
            // 
            // _separatorMenuItem
            // 
            this._separatorMenuItem.Enabled = false;
            this._separatorMenuItem.Text = "-------";
            // 
            // _exitMenuItem
            // 
            this._exitMenuItem.Text = "Exit";
            this._exitMenuItem.Click += new System.EventHandler(this._exitMenuItem_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 26);
            this.label2.Text = "Smart Golf Scorecard ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _activeRoundsLabel
            // 
            this._activeRoundsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._activeRoundsLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this._activeRoundsLabel.Location = new System.Drawing.Point(3, 102);
            this._activeRoundsLabel.Name = "_activeRoundsLabel";
            this._activeRoundsLabel.Size = new System.Drawing.Size(208, 16);
            this._activeRoundsLabel.Text = "Active Round Summary";
            // 
            // _golfersLabel
            // 
            this._golfersLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._golfersLabel.Location = new System.Drawing.Point(148, 32);
            this._golfersLabel.Name = "_golfersLabel";
            this._golfersLabel.Size = new System.Drawing.Size(46, 14);
            this._golfersLabel.Text = "Golfers";
            // 
            // _golfers
            // 
            this._golfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._golfers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._golfers.Location = new System.Drawing.Point(196, 32);
            this._golfers.Name = "_golfers";
            this._golfers.Size = new System.Drawing.Size(28, 14);
            this._golfers.Text = "999";
            this._golfers.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _clubs
            // 
            this._clubs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._clubs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._clubs.Location = new System.Drawing.Point(196, 54);
            this._clubs.Name = "_clubs";
            this._clubs.Size = new System.Drawing.Size(28, 14);
            this._clubs.Text = "999";
            this._clubs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _clubsLabel
            // 
            this._clubsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._clubsLabel.Location = new System.Drawing.Point(148, 54);
            this._clubsLabel.Name = "_clubsLabel";
            this._clubsLabel.Size = new System.Drawing.Size(46, 14);
            this._clubsLabel.Text = "Clubs";
            // 
            // _rounds
            // 
            this._rounds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._rounds.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._rounds.Location = new System.Drawing.Point(196, 76);
            this._rounds.Name = "_rounds";
            this._rounds.Size = new System.Drawing.Size(28, 14);
            this._rounds.Text = "999";
            this._rounds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _roundsLabel
            // 
            this._roundsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._roundsLabel.Location = new System.Drawing.Point(148, 76);
            this._roundsLabel.Name = "_roundsLabel";
            this._roundsLabel.Size = new System.Drawing.Size(46, 14);
            this._roundsLabel.Text = "Rounds";
            // 
            // _downloadGolfers
            // 
            this._downloadGolfers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._downloadGolfers.Location = new System.Drawing.Point(3, 32);
            this._downloadGolfers.Name = "_downloadGolfers";
            this._downloadGolfers.Size = new System.Drawing.Size(139, 16);
            this._downloadGolfers.TabIndex = 12;
            this._downloadGolfers.Text = "Download Golfers";
            this._downloadGolfers.Click += new System.EventHandler(this._downloadGolfers_Click);
            // 
            // _downloadClubs
            // 
            this._downloadClubs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._downloadClubs.Location = new System.Drawing.Point(3, 54);
            this._downloadClubs.Name = "_downloadClubs";
            this._downloadClubs.Size = new System.Drawing.Size(139, 16);
            this._downloadClubs.TabIndex = 12;
            this._downloadClubs.Text = "Download Clubs";
            this._downloadClubs.Click += new System.EventHandler(this._downloadClubs_Click);
            // 
            // _uploadRounds
            // 
            this._uploadRounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._uploadRounds.Location = new System.Drawing.Point(3, 76);
            this._uploadRounds.Name = "_uploadRounds";
            this._uploadRounds.Size = new System.Drawing.Size(139, 16);
            this._uploadRounds.TabIndex = 12;
            this._uploadRounds.Text = "Upload Rounds";
            this._uploadRounds.Click += new System.EventHandler(this._uploadRounds_Click);
            // 
            // _statusPanel
            // 
            this._statusPanel.Controls.Add(this._statusLabel);
            this._statusPanel.Controls.Add(this._progressBar);
            this._statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._statusPanel.Location = new System.Drawing.Point(0, 265);
            this._statusPanel.Name = "_statusPanel";
            this._statusPanel.Size = new System.Drawing.Size(227, 170);
            this._statusPanel.Visible = false;
            // 
            // _statusLabel
            // 
            this._statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._statusLabel.Location = new System.Drawing.Point(0, 0);
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Size = new System.Drawing.Size(227, 150);
            this._statusLabel.Text = "...";
            // 
            // _progressBar
            // 
            this._progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._progressBar.Location = new System.Drawing.Point(0, 150);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(227, 20);
            // 
            // _summaryListView
            // 
            this._summaryListView.Columns.Add(this._golferColumnHeader);
            this._summaryListView.Columns.Add(this._frontColumnHeader);
            this._summaryListView.Columns.Add(this._backColumnHeader);
            this._summaryListView.Columns.Add(this._totalColumnHeader);
            this._summaryListView.Columns.Add(this._plusMinusColumnHeader);
            this._summaryListView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._summaryListView.FullRowSelect = true;
            this._summaryListView.Location = new System.Drawing.Point(0, 118);
            this._summaryListView.Name = "_summaryListView";
            this._summaryListView.Size = new System.Drawing.Size(227, 147);
            this._summaryListView.TabIndex = 16;
            this._summaryListView.View = System.Windows.Forms.View.Details;
            // 
            // _golferColumnHeader
            // 
            this._golferColumnHeader.Text = "Golfer / Course";
            this._golferColumnHeader.Width = 106;
            // 
            // _frontColumnHeader
            // 
            this._frontColumnHeader.Text = "Front";
            this._frontColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._frontColumnHeader.Width = 30;
            // 
            // _backColumnHeader
            // 
            this._backColumnHeader.Text = "Back";
            this._backColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._backColumnHeader.Width = 30;
            // 
            // _totalColumnHeader
            // 
            this._totalColumnHeader.Text = "Total";
            this._totalColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._totalColumnHeader.Width = 30;
            // 
            // _plusMinusColumnHeader
            // 
            this._plusMinusColumnHeader.Text = "+/-";
            this._plusMinusColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._plusMinusColumnHeader.Width = 35;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this._summaryListView);
            this.Controls.Add(this._statusPanel);
            this.Controls.Add(this._uploadRounds);
            this.Controls.Add(this._downloadClubs);
            this.Controls.Add(this._downloadGolfers);
            this.Controls.Add(this._rounds);
            this.Controls.Add(this._roundsLabel);
            this.Controls.Add(this._clubs);
            this.Controls.Add(this._clubsLabel);
            this.Controls.Add(this._golfers);
            this.Controls.Add(this._golfersLabel);
            this.Controls.Add(this._activeRoundsLabel);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.m_MainMenu;
            this.Name = "MainForm";
            this.Text = "Smart Golf Scorecard";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
