/*
 * Runs the hole-by-hole entry screen for the active round. It loads the round, the course holes
 * and each golfer's scorecard rows, lets the scorer pick a golfer and a hole, and writes the
 * entered stats back. Selecting the first golfer rebuilds the hole list, and that selects a hole.
 * Selecting a hole shows its par, distance and handicap, loads the saved stats and recomputes the
 * running total against par. Saving copies the inputs into the matching detail row, passes it to
 * the data layer and refreshes the total; Save and Next then steps to the next golfer or hole.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartGolfScorecard.Data;

namespace SmartGolfScorecard
{
	/// <summary>
	/// Every lookup keys on the ScorecardRow held as the selected _golfer item, so the handlers
	/// below assume a golfer is selected. The tri-state check boxes stand for yes, no and not
	/// recorded.
	/// </summary>
	public class ActiveRoundForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu _activeRoundMainMenu;
		private System.Windows.Forms.Panel m_HoleByHolePanel;
		private System.Windows.Forms.Label _plusMinus;
		private System.Windows.Forms.Label m_OverallLabel;
		private System.Windows.Forms.Label _handicap;
		private System.Windows.Forms.Label m_HandicapLabel;
		private System.Windows.Forms.Label _distance;
		private System.Windows.Forms.Label _par;
		private System.Windows.Forms.Label m_DistanceLabel;
		private System.Windows.Forms.Label m_ParLabel;
		private System.Windows.Forms.Label m_PuttsLabel;
		private System.Windows.Forms.Label m_DrivingDistanceLabel;
		private System.Windows.Forms.CheckBox _upDown;
		private System.Windows.Forms.CheckBox _GIR;
		private System.Windows.Forms.CheckBox _fairway;
		private System.Windows.Forms.Label m_ScoreLabel;
		private System.Windows.Forms.ComboBox _golfer;
		private System.Windows.Forms.ComboBox _hole;
		private System.Windows.Forms.Label _clubLabel;
		private System.Windows.Forms.ColumnHeader m_SumColumnHeader;
		private System.Windows.Forms.Panel m_RoundSummaryPanel;
		private System.Windows.Forms.Label m_RoundSummaryTitle;
		private System.Windows.Forms.ListView m_SummaryListView;
		private System.Windows.Forms.ColumnHeader m_GolferColumnHeader;
		private System.Windows.Forms.ColumnHeader m_OutColumnHeader;
		private System.Windows.Forms.ColumnHeader m_InColumnHeader;
		private System.Windows.Forms.ColumnHeader m_PlusMinusColumnHeader;
		private System.Windows.Forms.Panel m_MainPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label _courseLabel;		
		private System.Windows.Forms.ComboBox _putts;
		private System.Windows.Forms.ComboBox _score;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox _drivingDistance;
		private System.Windows.Forms.CheckBox _sandSave;
		private System.Windows.Forms.MenuItem _saveMenuItem;
		private System.Windows.Forms.MenuItem _saveNextMenuItem;

		/// <summary>
		/// These tables are filled once in ActiveRoundForm_Load and shared by all handlers. Only
		/// RoundTable[0] is read, for the club name and the round type.
		/// </summary>
		SmartGolfScorecard.Data.DS.RoundDataTable RoundTable = new SmartGolfScorecard.Data.DS.RoundDataTable();
		SmartGolfScorecard.Data.DS.ScorecardDataTable ScorecardTable = new SmartGolfScorecard.Data.DS.ScorecardDataTable();
		/// <summary>
		/// Holds the per-hole rows of every active scorecard. Rows are matched by ScorecardID and
		/// hole number, and edits are written into these rows before each one is passed to the data
		/// layer.
		/// </summary>
		SmartGolfScorecard.Data.DS.ScorecardDetailDataTable ScorecardDetailTable = new SmartGolfScorecard.Data.DS.ScorecardDetailDataTable();
		SmartGolfScorecard.Data.DS.CourseDataTable CourseTable = new SmartGolfScorecard.Data.DS.CourseDataTable();
		SmartGolfScorecard.Data.DS.CourseHoleDataTable CourseHoleTable = new SmartGolfScorecard.Data.DS.CourseHoleDataTable();
		/// <summary>
		/// A position in the _hole list, not a hole number: in a Back round, position 0 is hole 10.
		/// </summary>
		int CurrentHoleIndex;

		public ActiveRoundForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem();
            this._activeRoundMainMenu = new System.Windows.Forms.MainMenu();
            this._saveMenuItem = new System.Windows.Forms.MenuItem();
            this._saveNextMenuItem = new System.Windows.Forms.MenuItem();
            this.m_HoleByHolePanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_HandicapLabel = new System.Windows.Forms.Label();
            this._distance = new System.Windows.Forms.Label();
            this._score = new System.Windows.Forms.ComboBox();
            this.m_ScoreLabel = new System.Windows.Forms.Label();
            this._plusMinus = new System.Windows.Forms.Label();
            this._handicap = new System.Windows.Forms.Label();
            this.m_ParLabel = new System.Windows.Forms.Label();
            this.m_OverallLabel = new System.Windows.Forms.Label();
            this.m_DistanceLabel = new System.Windows.Forms.Label();
            this._par = new System.Windows.Forms.Label();
            this._drivingDistance = new System.Windows.Forms.ComboBox();
            this._putts = new System.Windows.Forms.ComboBox();
            this._courseLabel = new System.Windows.Forms.Label();
            this.m_PuttsLabel = new System.Windows.Forms.Label();
            this.m_DrivingDistanceLabel = new System.Windows.Forms.Label();
            this._sandSave = new System.Windows.Forms.CheckBox();
            this._upDown = new System.Windows.Forms.CheckBox();
            this._GIR = new System.Windows.Forms.CheckBox();
            this._fairway = new System.Windows.Forms.CheckBox();
            this._golfer = new System.Windows.Forms.ComboBox();
            this._hole = new System.Windows.Forms.ComboBox();
            this._clubLabel = new System.Windows.Forms.Label();
            this.m_SumColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.m_RoundSummaryPanel = new System.Windows.Forms.Panel();
            this.m_RoundSummaryTitle = new System.Windows.Forms.Label();
            this.m_SummaryListView = new System.Windows.Forms.ListView();
            this.m_GolferColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.m_OutColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.m_InColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.m_PlusMinusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.m_MainPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_HoleByHolePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_RoundSummaryPanel.SuspendLayout();
            this.m_MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _activeRoundMainMenu
            // 
            this._activeRoundMainMenu.MenuItems.Add(this._saveMenuItem);
            this._activeRoundMainMenu.MenuItems.Add(this._saveNextMenuItem);
            // 
            // _saveMenuItem
            // 
            this._saveMenuItem.Text = "Save and Stay";
            this._saveMenuItem.Click += new System.EventHandler(this._saveMenuItem_Click);
            // 
            // _saveNextMenuItem
            // 
            this._saveNextMenuItem.Text = "Save and Next";
            this._saveNextMenuItem.Click += new System.EventHandler(this._saveNextMenuItem_Click);
            // 
            // m_HoleByHolePanel
            // 
            this.m_HoleByHolePanel.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.m_HoleByHolePanel.Controls.Add(this.panel1);
            this.m_HoleByHolePanel.Controls.Add(this._drivingDistance);
            this.m_HoleByHolePanel.Controls.Add(this._putts);
            this.m_HoleByHolePanel.Controls.Add(this._courseLabel);
            this.m_HoleByHolePanel.Controls.Add(this.m_PuttsLabel);
            this.m_HoleByHolePanel.Controls.Add(this.m_DrivingDistanceLabel);
            this.m_HoleByHolePanel.Controls.Add(this._sandSave);
            this.m_HoleByHolePanel.Controls.Add(this._upDown);
            this.m_HoleByHolePanel.Controls.Add(this._GIR);
            this.m_HoleByHolePanel.Controls.Add(this._fairway);
            this.m_HoleByHolePanel.Controls.Add(this._golfer);
            this.m_HoleByHolePanel.Controls.Add(this._hole);
            this.m_HoleByHolePanel.Controls.Add(this._clubLabel);
            this.m_HoleByHolePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_HoleByHolePanel.Location = new System.Drawing.Point(0, 0);
            this.m_HoleByHolePanel.Name = "m_HoleByHolePanel";
            this.m_HoleByHolePanel.Size = new System.Drawing.Size(240, 188);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.ForestGreen;
            this.panel1.Controls.Add(this.m_HandicapLabel);
            this.panel1.Controls.Add(this._distance);
            this.panel1.Controls.Add(this._score);
            this.panel1.Controls.Add(this.m_ScoreLabel);
            this.panel1.Controls.Add(this._plusMinus);
            this.panel1.Controls.Add(this._handicap);
            this.panel1.Controls.Add(this.m_ParLabel);
            this.panel1.Controls.Add(this.m_OverallLabel);
            this.panel1.Controls.Add(this.m_DistanceLabel);
            this.panel1.Controls.Add(this._par);
            this.panel1.Location = new System.Drawing.Point(0, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 54);
            // 
            // m_HandicapLabel
            // 
            this.m_HandicapLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_HandicapLabel.Location = new System.Drawing.Point(3, 37);
            this.m_HandicapLabel.Name = "m_HandicapLabel";
            this.m_HandicapLabel.Size = new System.Drawing.Size(56, 14);
            this.m_HandicapLabel.Text = "Handicap";
            // 
            // _distance
            // 
            this._distance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._distance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this._distance.ForeColor = System.Drawing.Color.White;
            this._distance.Location = new System.Drawing.Point(3, 14);
            this._distance.Name = "_distance";
            this._distance.Size = new System.Drawing.Size(56, 20);
            this._distance.Text = "365";
            // 
            // _score
            // 
            this._score.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this._score.Items.Add("1");
            this._score.Items.Add("2");
            this._score.Items.Add("3");
            this._score.Items.Add("4");
            this._score.Items.Add("5");
            this._score.Items.Add("6");
            this._score.Items.Add("7");
            this._score.Items.Add("8");
            this._score.Items.Add("9");
            this._score.Items.Add("10");
            this._score.Items.Add("11");
            this._score.Items.Add("12");
            this._score.Items.Add("13");
            this._score.Items.Add("14");
            this._score.Items.Add("15");
            this._score.Items.Add("16");
            this._score.Items.Add("17");
            this._score.Items.Add("18");
            this._score.Location = new System.Drawing.Point(115, 18);
            this._score.Name = "_score";
            this._score.Size = new System.Drawing.Size(62, 30);
            this._score.TabIndex = 2;
            // 
            // m_ScoreLabel
            // 
            this.m_ScoreLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ScoreLabel.ForeColor = System.Drawing.Color.White;
            this.m_ScoreLabel.Location = new System.Drawing.Point(115, 2);
            this.m_ScoreLabel.Name = "m_ScoreLabel";
            this.m_ScoreLabel.Size = new System.Drawing.Size(42, 14);
            this.m_ScoreLabel.Text = "Score";
            // 
            // _plusMinus
            // 
            this._plusMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._plusMinus.BackColor = System.Drawing.Color.White;
            this._plusMinus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._plusMinus.ForeColor = System.Drawing.Color.Black;
            this._plusMinus.Location = new System.Drawing.Point(195, 17);
            this._plusMinus.Name = "_plusMinus";
            this._plusMinus.Size = new System.Drawing.Size(42, 21);
            this._plusMinus.Text = "+55";
            this._plusMinus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _handicap
            // 
            this._handicap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._handicap.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._handicap.Location = new System.Drawing.Point(50, 34);
            this._handicap.Name = "_handicap";
            this._handicap.Size = new System.Drawing.Size(30, 19);
            this._handicap.Text = "17";
            this._handicap.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_ParLabel
            // 
            this.m_ParLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ParLabel.ForeColor = System.Drawing.Color.White;
            this.m_ParLabel.Location = new System.Drawing.Point(84, 2);
            this.m_ParLabel.Name = "m_ParLabel";
            this.m_ParLabel.Size = new System.Drawing.Size(25, 14);
            this.m_ParLabel.Text = "Par";
            this.m_ParLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_OverallLabel
            // 
            this.m_OverallLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OverallLabel.ForeColor = System.Drawing.Color.White;
            this.m_OverallLabel.Location = new System.Drawing.Point(195, 2);
            this.m_OverallLabel.Name = "m_OverallLabel";
            this.m_OverallLabel.Size = new System.Drawing.Size(42, 14);
            this.m_OverallLabel.Text = "+/-";
            this.m_OverallLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_DistanceLabel
            // 
            this.m_DistanceLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_DistanceLabel.ForeColor = System.Drawing.Color.White;
            this.m_DistanceLabel.Location = new System.Drawing.Point(3, 2);
            this.m_DistanceLabel.Name = "m_DistanceLabel";
            this.m_DistanceLabel.Size = new System.Drawing.Size(53, 14);
            this.m_DistanceLabel.Text = "Distance";
            // 
            // _par
            // 
            this._par.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._par.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this._par.ForeColor = System.Drawing.Color.White;
            this._par.Location = new System.Drawing.Point(84, 17);
            this._par.Name = "_par";
            this._par.Size = new System.Drawing.Size(25, 30);
            this._par.Text = "4";
            this._par.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _drivingDistance
            // 
            this._drivingDistance.Location = new System.Drawing.Point(3, 135);
            this._drivingDistance.Name = "_drivingDistance";
            this._drivingDistance.Size = new System.Drawing.Size(106, 22);
            this._drivingDistance.TabIndex = 23;
            // 
            // _putts
            // 
            this._putts.Items.Add("N/A");
            this._putts.Items.Add("0");
            this._putts.Items.Add("1");
            this._putts.Items.Add("2");
            this._putts.Items.Add("3");
            this._putts.Items.Add("4");
            this._putts.Items.Add("5");
            this._putts.Items.Add("6");
            this._putts.Items.Add("7");
            this._putts.Location = new System.Drawing.Point(44, 164);
            this._putts.Name = "_putts";
            this._putts.Size = new System.Drawing.Size(65, 22);
            this._putts.TabIndex = 23;
            // 
            // _courseLabel
            // 
            this._courseLabel.BackColor = System.Drawing.Color.ForestGreen;
            this._courseLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._courseLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._courseLabel.ForeColor = System.Drawing.Color.LawnGreen;
            this._courseLabel.Location = new System.Drawing.Point(0, 14);
            this._courseLabel.Name = "_courseLabel";
            this._courseLabel.Size = new System.Drawing.Size(240, 14);
            this._courseLabel.Text = "Blue";
            this._courseLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_PuttsLabel
            // 
            this.m_PuttsLabel.Location = new System.Drawing.Point(3, 168);
            this.m_PuttsLabel.Name = "m_PuttsLabel";
            this.m_PuttsLabel.Size = new System.Drawing.Size(34, 13);
            this.m_PuttsLabel.Text = "Putts";
            // 
            // m_DrivingDistanceLabel
            // 
            this.m_DrivingDistanceLabel.Location = new System.Drawing.Point(3, 118);
            this.m_DrivingDistanceLabel.Name = "m_DrivingDistanceLabel";
            this.m_DrivingDistanceLabel.Size = new System.Drawing.Size(93, 14);
            this.m_DrivingDistanceLabel.Text = "Driving Distance";
            // 
            // _sandSave
            // 
            this._sandSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._sandSave.Checked = true;
            this._sandSave.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._sandSave.Location = new System.Drawing.Point(137, 171);
            this._sandSave.Name = "_sandSave";
            this._sandSave.Size = new System.Drawing.Size(100, 15);
            this._sandSave.TabIndex = 12;
            this._sandSave.Text = "Sand Save";
            this._sandSave.ThreeState = true;
            // 
            // _upDown
            // 
            this._upDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._upDown.Checked = true;
            this._upDown.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._upDown.Location = new System.Drawing.Point(137, 153);
            this._upDown.Name = "_upDown";
            this._upDown.Size = new System.Drawing.Size(100, 15);
            this._upDown.TabIndex = 12;
            this._upDown.Text = "Up && Down";
            this._upDown.ThreeState = true;
            // 
            // _GIR
            // 
            this._GIR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._GIR.Checked = true;
            this._GIR.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._GIR.Location = new System.Drawing.Point(137, 135);
            this._GIR.Name = "_GIR";
            this._GIR.Size = new System.Drawing.Size(100, 15);
            this._GIR.TabIndex = 10;
            this._GIR.Text = "GIR";
            this._GIR.ThreeState = true;
            // 
            // _fairway
            // 
            this._fairway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._fairway.Checked = true;
            this._fairway.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._fairway.Location = new System.Drawing.Point(137, 117);
            this._fairway.Name = "_fairway";
            this._fairway.Size = new System.Drawing.Size(100, 15);
            this._fairway.TabIndex = 9;
            this._fairway.Text = "Fairway Hit";
            this._fairway.ThreeState = true;
            // 
            // _golfer
            // 
            this._golfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._golfer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._golfer.Items.Add("John Smith");
            this._golfer.Items.Add("Test Golfer");
            this._golfer.Location = new System.Drawing.Point(62, 31);
            this._golfer.Name = "_golfer";
            this._golfer.Size = new System.Drawing.Size(175, 27);
            this._golfer.TabIndex = 5;
            this._golfer.SelectedIndexChanged += new System.EventHandler(this._golfer_SelectedIndexChanged);
            // 
            // _hole
            // 
            this._hole.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._hole.Items.Add("1");
            this._hole.Items.Add("2");
            this._hole.Items.Add("3");
            this._hole.Items.Add("4");
            this._hole.Items.Add("5");
            this._hole.Items.Add("6");
            this._hole.Items.Add("7");
            this._hole.Items.Add("8");
            this._hole.Items.Add("9");
            this._hole.Items.Add("10");
            this._hole.Items.Add("11");
            this._hole.Items.Add("12");
            this._hole.Items.Add("13");
            this._hole.Items.Add("14");
            this._hole.Items.Add("15");
            this._hole.Items.Add("16");
            this._hole.Items.Add("17");
            this._hole.Items.Add("18");
            this._hole.Location = new System.Drawing.Point(3, 31);
            this._hole.Name = "_hole";
            this._hole.Size = new System.Drawing.Size(53, 27);
            this._hole.TabIndex = 2;
            this._hole.SelectedIndexChanged += new System.EventHandler(this._hole_SelectedIndexChanged);
            // 
            // _clubLabel
            // 
            this._clubLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._clubLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._clubLabel.Location = new System.Drawing.Point(0, 0);
            this._clubLabel.Name = "_clubLabel";
            this._clubLabel.Size = new System.Drawing.Size(240, 14);
            this._clubLabel.Text = "Genesee Valley Golf Course";
            this._clubLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_SumColumnHeader
            // 
            this.m_SumColumnHeader.Text = "Sum";
            this.m_SumColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_SumColumnHeader.Width = 30;
            // 
            // m_RoundSummaryPanel
            // 
            this.m_RoundSummaryPanel.Controls.Add(this.m_RoundSummaryTitle);
            this.m_RoundSummaryPanel.Controls.Add(this.m_SummaryListView);
            this.m_RoundSummaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RoundSummaryPanel.Location = new System.Drawing.Point(0, 0);
            this.m_RoundSummaryPanel.Name = "m_RoundSummaryPanel";
            this.m_RoundSummaryPanel.Size = new System.Drawing.Size(240, 188);
            // 
            // m_RoundSummaryTitle
            // 
            this.m_RoundSummaryTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RoundSummaryTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.m_RoundSummaryTitle.Location = new System.Drawing.Point(3, 0);
            this.m_RoundSummaryTitle.Name = "m_RoundSummaryTitle";
            this.m_RoundSummaryTitle.Size = new System.Drawing.Size(234, 16);
            this.m_RoundSummaryTitle.Text = "Round Summary";
            // 
            // m_SummaryListView
            // 
            this.m_SummaryListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_SummaryListView.Columns.Add(this.m_GolferColumnHeader);
            this.m_SummaryListView.Columns.Add(this.m_OutColumnHeader);
            this.m_SummaryListView.Columns.Add(this.m_InColumnHeader);
            this.m_SummaryListView.Columns.Add(this.m_SumColumnHeader);
            this.m_SummaryListView.Columns.Add(this.m_PlusMinusColumnHeader);
            this.m_SummaryListView.FullRowSelect = true;
            listViewItem1.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            listViewItem1.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            listViewItem1.Text = "Genesee Valley Golf Course";
            listViewItem1.SubItems.Add("36");
            listViewItem1.SubItems.Add("36");
            listViewItem1.SubItems.Add("72");
            listViewItem2.Text = "John Smith";
            listViewItem2.SubItems.Add("40");
            listViewItem2.SubItems.Add("45");
            listViewItem2.SubItems.Add("85");
            listViewItem2.SubItems.Add("+13");
            this.m_SummaryListView.Items.Add(listViewItem1);
            this.m_SummaryListView.Items.Add(listViewItem2);
            this.m_SummaryListView.Location = new System.Drawing.Point(3, 19);
            this.m_SummaryListView.Name = "m_SummaryListView";
            this.m_SummaryListView.Size = new System.Drawing.Size(234, 166);
            this.m_SummaryListView.TabIndex = 0;
            this.m_SummaryListView.View = System.Windows.Forms.View.Details;
            // 
            // m_GolferColumnHeader
            // 
            this.m_GolferColumnHeader.Text = "Golfer / Course";
            this.m_GolferColumnHeader.Width = 106;
            // 
            // m_OutColumnHeader
            // 
            this.m_OutColumnHeader.Text = "Out";
            this.m_OutColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_OutColumnHeader.Width = 30;
            // 
            // m_InColumnHeader
            // 
            this.m_InColumnHeader.Text = "In";
            this.m_InColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_InColumnHeader.Width = 30;
            // 
            // m_PlusMinusColumnHeader
            // 
            this.m_PlusMinusColumnHeader.Text = "+/-";
            this.m_PlusMinusColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_PlusMinusColumnHeader.Width = 35;
            // 
            // m_MainPanel
            // 
            this.m_MainPanel.Controls.Add(this.label1);
            this.m_MainPanel.Controls.Add(this.label2);
            this.m_MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_MainPanel.Location = new System.Drawing.Point(0, 0);
            this.m_MainPanel.Name = "m_MainPanel";
            this.m_MainPanel.Size = new System.Drawing.Size(240, 188);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 14);
            this.label1.Text = " Welcome to";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.label2.Location = new System.Drawing.Point(0, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 26);
            this.label2.Text = "Smart Golf Scorecard ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ActiveRoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(240, 188);
            this.Controls.Add(this.m_HoleByHolePanel);
            this.Controls.Add(this.m_RoundSummaryPanel);
            this.Controls.Add(this.m_MainPanel);
            this.KeyPreview = true;
            this.Menu = this._activeRoundMainMenu;
            this.Name = "ActiveRoundForm";
            this.Text = "Hole-by-Hole";
            this.Load += new System.EventHandler(this.ActiveRoundForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ActiveRoundForm_KeyDown);
            this.m_HoleByHolePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.m_RoundSummaryPanel.ResumeLayout(false);
            this.m_MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    #endregion

        private void ActiveRoundForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ActiveRoundForm_Load(object sender, System.EventArgs e)
		{
			Scorecard.GetActiveRound(RoundTable);

			// Without a round row, RoundTable[0] has nothing to read here or in
			// _golfer_SelectedIndexChanged, so the form closes. The return stops the rest of the
			// setup from running.
			if (RoundTable.Count == 0)
			{
				MessageBox.Show("No active rounds found. Please activate a round and try again.",
					"Smart Golf Scorecard", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				this.Close();
				return;
			}

            _clubLabel.Text = RoundTable[0].ClubName;
            // Courses and holes must be loaded before any golfer is selected, because selecting
            // one looks up that golfer's course and hole rows.
            Club.GetCourses(CourseTable);
            Club.GetCourseHoles(CourseHoleTable);
			Scorecard.GetActiveScorecards(ScorecardTable, ScorecardDetailTable);

			if (ScorecardTable.Count == 0)
			{
				MessageBox.Show("No active scorecards found. Please activate a round and try again.",
					"Smart Golf Scorecard", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				this.Close();
				return;
			}
	
			// The rows themselves are added as items, so every handler can cast SelectedItem back
			// to ScorecardRow for its ID, CourseID and CourseName.
			_golfer.Items.Clear();
			_golfer.DisplayMember = "GolferName";
			_golfer.ValueMember = "ID";

			foreach (SmartGolfScorecard.Data.DS.ScorecardRow ScorecardRow in ScorecardTable)
			{
				_golfer.Items.Add(ScorecardRow);
			}

			_drivingDistance.Items.Clear();
			// Index 0 is N/A, which is stored as -1. It is followed by 0 to 500 in steps of 5,
			// which gives 101 distances and 102 items.
			_drivingDistance.Items.Add("N/A");
			for (int i=0; i<=500; i+=5)
			{
				_drivingDistance.Items.Add(i);
			}
			_drivingDistance.SelectedIndex=0;
			_putts.SelectedIndex=0;
            // This is set last because it fires _golfer_SelectedIndexChanged. That handler fills
            // and selects the hole list, which triggers _hole_SelectedIndexChanged, and that
            // handler needs every table above.
            _golfer.SelectedIndex = 0;

			Cursor.Current = Cursors.Default;
		}

        private void _hole_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Recorded first so that _golfer_SelectedIndexChanged can put the scorer back on
                // the same list position after it rebuilds the hole list for another golfer.
                CurrentHoleIndex = _hole.SelectedIndex;
                foreach (SmartGolfScorecard.Data.DS.CourseHoleRow CourseHoleRow in this.CourseHoleTable)
                {
                    // Matches on the hole text and the golfer's course, so when golfers play
                    // different courses in one round, each sees the par, distance and handicap of
                    // their own course.
                    if (CourseHoleRow.Hole.ToString() == ((ComboBox)sender).Text
                        && CourseHoleRow.CourseID == ((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).CourseID)
                    {
                        _distance.Text = CourseHoleRow.Distance.ToString();
                        _par.Text = CourseHoleRow.Par.ToString();
                        _handicap.Text = CourseHoleRow.Handicap.ToString();
                    }
                }

                // The saved stats for this golfer and hole fill the inputs first, then the running
                // total is recomputed, and then focus moves to the score box for the next entry.
                LoadScorecardDetail();
                UpdatePlusMinus();
                _score.Focus();
            }
            catch (Exception) { }
        }

        private void _golfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            _courseLabel.Text = ((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).CourseName;
            SmartGolfScorecard.Data.DS.CourseRow CourseRow = CourseTable.FindByID(((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).CourseID);
            
            _hole.Items.Clear();
            // The round type decides which hole numbers appear: All lists 1 up to the course's
            // hole count, Front lists 1 to 9 and Back lists 10 to 18. Any other type returns,
            // which leaves the list empty with no hole selected.
            switch (RoundTable[0].Type)
            {
                case "All":
                    for (int i = 1; i <= CourseRow.Holes; i++)
                    {
                        _hole.Items.Add(i);
                    }
                    break;
                case "Front":
                    for (int i = 1; i <= 9; i++)
                    {
                        _hole.Items.Add(i);
                    }
                    break;
                case "Back":
                    for (int i = 10; i <= 18; i++)
                    {
                        _hole.Items.Add(i);
                    }
                    break;
                default:
                    return;
            }
            // CurrentHoleIndex keeps the hole position when the scorer switches golfers. On the
            // first load it is still 0 (the field default), so the first hole is shown. A value of
            // -1 also falls back to the first hole, and a position past this golfer's course (an
            // "All" round on courses of different lengths) to its last hole.
            _hole.SelectedIndex = CurrentHoleIndex == -1 ? 0 : Math.Min(CurrentHoleIndex, _hole.Items.Count - 1);
        }

        private void UpdateScorecardDetail()
        {
            // With no score chosen, nothing is written, so a hole is stored only once it has a
            // score. Save and Next checks the same condition before it moves.
            if (_score.SelectedIndex == -1) return;

            foreach (SmartGolfScorecard.Data.DS.ScorecardDetailRow ScorecardDetailRow in ScorecardDetailTable)
            {
                // Scans every detail row and changes each one that matches both the selected
                // golfer's scorecard and the hole shown.
                if (ScorecardDetailRow.ScorecardID == ((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).ID)
                {
                    if (ScorecardDetailRow.Hole.ToString() == _hole.Text)
                    {
                        ScorecardDetailRow.Score = Convert.ToInt16(_score.Text);
                        // N/A in either list is stored as -1, the same marker that
                        // LoadScorecardDetail turns back into N/A.
                        ScorecardDetailRow.DrivingDistance = _drivingDistance.Text == "N/A" ? -1 : Convert.ToInt32(_drivingDistance.Text);
                        ScorecardDetailRow.DrivingAccuracy = this.GetCheckState(_fairway);
                        ScorecardDetailRow.GIR = this.GetCheckState(_GIR);
                        ScorecardDetailRow.UpDown = this.GetCheckState(_upDown);
                        ScorecardDetailRow.SandSave = this.GetCheckState(_sandSave);
                        ScorecardDetailRow.Putts = _putts.Text == "N/A" ? (short)-1 : Convert.ToInt16(_putts.Text);

                        // Each matching row is passed to the data layer as soon as its fields are
                        // filled.
                        SmartGolfScorecard.Data.Scorecard.UpdateScorecardDetail(ScorecardDetailRow);
                    }
                }
            }
        }

        /// <summary>
        /// Encodes a tri-state check box as 1 for checked, 0 for unchecked and -1 for
        /// indeterminate. LoadScorecardDetail reverses this mapping, so a value saved here reads
        /// back as the same state.
        /// </summary>
        private short GetCheckState(CheckBox checkBox)
        {
            short val = -1;
            switch (checkBox.CheckState)
            {
                case CheckState.Checked:
                    val = 1;
                    break;
                case CheckState.Unchecked:
                    val = 0;
                    break;
                case CheckState.Indeterminate:
                    val = -1;
                    break;
                default:
                    val = -1;
                    break;
            }
            return val;
        }

        /// <summary>
        /// Copies the saved stats of the selected golfer's hole into the inputs. A null column or
        /// -1 shows as a blank score, as N/A, or as indeterminate. For the check boxes, any value
        /// other than 0 or -1 shows as checked. If no row matches, the inputs keep their current
        /// values.
        /// </summary>
        private void LoadScorecardDetail()
        {
            foreach (SmartGolfScorecard.Data.DS.ScorecardDetailRow ScorecardDetailRow in ScorecardDetailTable)
            {
                if (ScorecardDetailRow.ScorecardID == ((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).ID)
                {
                    if (ScorecardDetailRow.Hole.ToString() == _hole.Text)
                    {
                        if (ScorecardDetailRow.IsScoreNull())
                        {
                            // A blank score also blocks both save commands until the scorer picks
                            // one.
                            _score.SelectedIndex = -1;
                        }
                        else
                        {
                            _score.Text = ScorecardDetailRow.Score.ToString();
                        }
                        
                        if (ScorecardDetailRow.IsDrivingDistanceNull())
                        {
                            _drivingDistance.SelectedIndex = 0;
                        }
                        else
                        {
                            _drivingDistance.Text = ScorecardDetailRow.DrivingDistance == -1 ? "N/A" : ScorecardDetailRow.DrivingDistance.ToString();
                        }

                        if (ScorecardDetailRow.IsDrivingAccuracyNull() || ScorecardDetailRow.DrivingAccuracy == -1)
                        {
                            _fairway.CheckState = CheckState.Indeterminate;
                        }
                        else
                        {
                            _fairway.CheckState = ScorecardDetailRow.DrivingAccuracy == 0 ? CheckState.Unchecked : CheckState.Checked;
                        }

                        if (ScorecardDetailRow.IsGIRNull() || ScorecardDetailRow.GIR == -1)
                        {
                            _GIR.CheckState = CheckState.Indeterminate;
                        }
                        else
                        {
                            _GIR.CheckState = ScorecardDetailRow.GIR == 0 ? CheckState.Unchecked : CheckState.Checked;
                        }

                        if (ScorecardDetailRow.IsUpDownNull() || ScorecardDetailRow.UpDown == -1)
                        {
                            _upDown.CheckState = CheckState.Indeterminate;
                        }
                        else
                        {
                            _upDown.CheckState = ScorecardDetailRow.UpDown == 0 ? CheckState.Unchecked : CheckState.Checked;
                        }

                        if (ScorecardDetailRow.IsSandSaveNull() || ScorecardDetailRow.SandSave == -1)
                        {
                            _sandSave.CheckState = CheckState.Indeterminate;
                        }
                        else
                        {
                            _sandSave.CheckState = ScorecardDetailRow.SandSave == 0 ? CheckState.Unchecked : CheckState.Checked;
                        }

                        if (ScorecardDetailRow.IsPuttsNull())
                        {
                            _putts.SelectedIndex = 0;
                        }
                        else
                        {
                            _putts.Text = ScorecardDetailRow.Putts == -1 ? "N/A" : ScorecardDetailRow.Putts.ToString();
                        }
                    }
                }
            }
        }

        private void UpdatePlusMinus()
        {
            // Sums score minus par over every scored hole of the selected golfer, so unplayed
            // holes add nothing. Example: a 5 on a par 4 and a 3 on a par 4 give +1 and -1, a
            // total of 0, which is shown as E.
            int sum = 0;
            foreach (SmartGolfScorecard.Data.DS.ScorecardDetailRow ScorecardDetailRow in ScorecardDetailTable)
            {
                if (ScorecardDetailRow.ScorecardID == ((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).ID
                    && !ScorecardDetailRow.IsScoreNull())
                {
                    foreach (SmartGolfScorecard.Data.DS.CourseHoleRow CourseHoleRow in this.CourseHoleTable)
                    {
                        if (CourseHoleRow.CourseID == ((SmartGolfScorecard.Data.DS.ScorecardRow)(_golfer.SelectedItem)).CourseID
                            && CourseHoleRow.Hole == ScorecardDetailRow.Hole)
                        {
                            sum += ScorecardDetailRow.Score - CourseHoleRow.Par;
                        }
                    }
                }
            }

            if (sum == 0)
            {
                _plusMinus.ForeColor = Color.Black;
                _plusMinus.Text = "E";
            }
            else
            {
                // Over par shows in red with a leading plus, such as +2. Under par shows in green,
                // where ToString already supplies the minus sign, as in -1.
                if (sum > 0)
                {
                    _plusMinus.ForeColor = Color.Red;
                    _plusMinus.Text = "+" + sum.ToString();
                }
                else
                {
                    _plusMinus.ForeColor = Color.Green;
                    _plusMinus.Text = sum.ToString();
                }
            }
        }

        private void _saveMenuItem_Click(object sender, System.EventArgs e)
        {
            // Saves the current hole and refreshes the total without moving to another golfer or
            // hole.
            this.UpdateScorecardDetail();
            this.UpdatePlusMinus();
        }

        private void _saveNextMenuItem_Click(object sender, System.EventArgs e)
        {
            // Without a score, nothing is saved and the selection stays where it is.
            if (_score.SelectedIndex == -1) return;

            this.UpdateScorecardDetail();
            this.UpdatePlusMinus();

            // The cursor advances through golfers first and then holes. With golfers A and B, the
            // order is hole 1 A, hole 1 B, hole 2 A, and so on. On the last golfer of the last
            // hole, the form saves and refreshes the total above but does not move.
            if (_golfer.SelectedIndex + 1 < _golfer.Items.Count)
            {
                // Changing the golfer rebuilds the hole list, and CurrentHoleIndex keeps the same
                // hole selected.
                _golfer.SelectedIndex++;
            }
            else if (_hole.SelectedIndex + 1 < _hole.Items.Count)
            {
                // The golfer goes back to the first one before the hole advances. The rebuilt list
                // still has the current hole selected, so the increment then moves the first
                // golfer to the next hole.
                _golfer.SelectedIndex = 0;
                _hole.SelectedIndex++;
            }
        }
    }
}
