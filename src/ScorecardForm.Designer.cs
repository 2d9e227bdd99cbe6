namespace SmartGolfScorecard
{
    partial class ScorecardForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu _ScorecardMainMenu;
        private System.Windows.Forms.Label _clubLabel;
        private System.Windows.Forms.ComboBox _clubs;
        private System.Windows.Forms.Label _dateLabel;
        private System.Windows.Forms.DateTimePicker _date;
        private System.Windows.Forms.MenuItem _saveMenuItem;
        private System.Windows.Forms.MenuItem _cancelMenuItem;
        private System.Windows.Forms.Label _golferCourseLabel;
        private System.Windows.Forms.ListView _golfers;
        private System.Windows.Forms.ColumnHeader _golferColumnHeader;
        private System.Windows.Forms.ColumnHeader _courseColumnHeader;
        private System.Windows.Forms.PictureBox _addGolferCourse;
        private System.Windows.Forms.PictureBox _removeGolferCourse;
        private System.Windows.Forms.ComboBox _type;
        private System.Windows.Forms.Label _typeLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScorecardForm));
            this._ScorecardMainMenu = new System.Windows.Forms.MainMenu();
            this._saveMenuItem = new System.Windows.Forms.MenuItem();
            this._cancelMenuItem = new System.Windows.Forms.MenuItem();
            this._clubLabel = new System.Windows.Forms.Label();
            this._clubs = new System.Windows.Forms.ComboBox();
            this._dateLabel = new System.Windows.Forms.Label();
            this._date = new System.Windows.Forms.DateTimePicker();
            this._golferCourseLabel = new System.Windows.Forms.Label();
            this._golfers = new System.Windows.Forms.ListView();
            this._golferColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._courseColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._addGolferCourse = new System.Windows.Forms.PictureBox();
            this._removeGolferCourse = new System.Windows.Forms.PictureBox();
            this._type = new System.Windows.Forms.ComboBox();
            this._typeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ScorecardMainMenu
            // 
            this._ScorecardMainMenu.MenuItems.Add(this._saveMenuItem);
            this._ScorecardMainMenu.MenuItems.Add(this._cancelMenuItem);
            // 
            // _saveMenuItem
            // 
            this._saveMenuItem.Text = "Save";
            this._saveMenuItem.Click += new System.EventHandler(this._saveMenuItem_Click);
            // 
            // _cancelMenuItem
            // 
            this._cancelMenuItem.Text = "Cancel";
            this._cancelMenuItem.Click += new System.EventHandler(this._cancelMenuItem_Click);
            // 
            // _clubLabel
            // 
            this._clubLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._clubLabel.Location = new System.Drawing.Point(3, 7);
            this._clubLabel.Name = "_clubLabel";
            this._clubLabel.Size = new System.Drawing.Size(40, 14);
            this._clubLabel.Text = "Club";
            // 
            // _clubs
            // 
            this._clubs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._clubs.Location = new System.Drawing.Point(35, 3);
            this._clubs.Name = "_clubs";
            this._clubs.Size = new System.Drawing.Size(202, 22);
            this._clubs.TabIndex = 1;
            this._clubs.SelectedIndexChanged += new System.EventHandler(this._clubs_SelectedIndexChanged);
            // 
            // _dateLabel
            // 
            this._dateLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._dateLabel.Location = new System.Drawing.Point(3, 35);
            this._dateLabel.Name = "_dateLabel";
            this._dateLabel.Size = new System.Drawing.Size(40, 14);
            this._dateLabel.Text = "Date";
            // 
            // _date
            // 
            this._date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._date.Location = new System.Drawing.Point(35, 31);
            this._date.Name = "_date";
            this._date.Size = new System.Drawing.Size(202, 22);
            this._date.TabIndex = 3;
            // 
            // _golferCourseLabel
            // 
            this._golferCourseLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._golferCourseLabel.Location = new System.Drawing.Point(3, 89);
            this._golferCourseLabel.Name = "_golferCourseLabel";
            this._golferCourseLabel.Size = new System.Drawing.Size(162, 14);
            this._golferCourseLabel.Text = "Golfers / Courses (Tees)";
            // 
            // _golfers
            // 
            this._golfers.Columns.Add(this._golferColumnHeader);
            this._golfers.Columns.Add(this._courseColumnHeader);
            this._golfers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._golfers.FullRowSelect = true;
            this._golfers.Location = new System.Drawing.Point(0, 106);
            this._golfers.Name = "_golfers";
            this._golfers.Size = new System.Drawing.Size(240, 162);
            this._golfers.TabIndex = 4;
            this._golfers.View = System.Windows.Forms.View.Details;
            // 
            // _golferColumnHeader
            // 
            this._golferColumnHeader.Text = "Golfer";
            this._golferColumnHeader.Width = 100;
            // 
            // _courseColumnHeader
            // 
            this._courseColumnHeader.Text = "Course";
            this._courseColumnHeader.Width = 110;
            // 
            // _addGolferCourse
            // 
            this._addGolferCourse.Image = ((System.Drawing.Image)(resources.GetObject("_addGolferCourse.Image")));
            this._addGolferCourse.Location = new System.Drawing.Point(199, 89);
            this._addGolferCourse.Name = "_addGolferCourse";
            this._addGolferCourse.Size = new System.Drawing.Size(16, 16);
            this._addGolferCourse.Click += new System.EventHandler(this._addGolferCourse_Click);
            this._addGolferCourse.MouseDown += new System.Windows.Forms.MouseEventHandler(this._addGolferCourse_MouseDown);
            this._addGolferCourse.MouseUp += new System.Windows.Forms.MouseEventHandler(this._addGolferCourse_MouseUp);
            // 
            // _removeGolferCourse
            // 
            this._removeGolferCourse.Image = ((System.Drawing.Image)(resources.GetObject("_removeGolferCourse.Image")));
            this._removeGolferCourse.Location = new System.Drawing.Point(221, 89);
            this._removeGolferCourse.Name = "_removeGolferCourse";
            this._removeGolferCourse.Size = new System.Drawing.Size(16, 16);
            this._removeGolferCourse.Click += new System.EventHandler(this._removeGolferCourse_Click);
            // 
            // _type
            // 
            this._type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._type.Items.Add("All");
            this._type.Items.Add("Front");
            this._type.Items.Add("Back");
            this._type.Location = new System.Drawing.Point(35, 59);
            this._type.Name = "_type";
            this._type.Size = new System.Drawing.Size(202, 22);
            this._type.TabIndex = 9;
            // 
            // _typeLabel
            // 
            this._typeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._typeLabel.Location = new System.Drawing.Point(3, 63);
            this._typeLabel.Name = "_typeLabel";
            this._typeLabel.Size = new System.Drawing.Size(40, 14);
            this._typeLabel.Text = "Type";
            // 
            // ScorecardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this._type);
            this.Controls.Add(this._typeLabel);
            this.Controls.Add(this._removeGolferCourse);
            this.Controls.Add(this._addGolferCourse);
            this.Controls.Add(this._golfers);
            this.Controls.Add(this._golferCourseLabel);
            this.Controls.Add(this._date);
            this.Controls.Add(this._dateLabel);
            this.Controls.Add(this._clubs);
            this.Controls.Add(this._clubLabel);
            this.Menu = this._ScorecardMainMenu;
            this.MinimizeBox = false;
            this.Name = "ScorecardForm";
            this.Text = "Scorecard";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ScorecardForm_Load);
            this.ResumeLayout(false);
        }
    }
}
