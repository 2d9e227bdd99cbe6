/*
 * Shows a dialog for choosing a golfer and a course (tee) and hands the choices back through
 * public fields. Load fills the golfer list with every golfer, and the course list only with
 * courses of ClubID, binding display names and IDs. Add copies the selected IDs and names into the
 * result fields and closes the form. Cancel closes it and leaves those fields at -1 and empty,
 * which marks that nothing was chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using SmartGolfScorecard.Data;

namespace SmartGolfScorecard
{
    public class ScorecardAddGolferForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu _mainMenu;
        private System.Windows.Forms.ComboBox _selectCourse;
        private System.Windows.Forms.ComboBox _selectGolfer;
        private System.Windows.Forms.Label _golferLabel;
        private System.Windows.Forms.MenuItem _addMenuItem;
        private System.Windows.Forms.MenuItem _cancelMenuItem;
        private System.Windows.Forms.Label _courseLabel;
        /// <summary>
        /// Result fields, read by the caller after the form closes. They keep -1 and empty text
        /// when the user cancels.
        /// </summary>
        public int GolferID = -1;
        public string GolferName = string.Empty;
        /// <summary>
        /// Input that must be set before Load runs, because Load reads it once to filter the course
        /// list. Left at -1, only courses stored with ClubID -1 would be listed.
        /// </summary>
        public int ClubID = -1;
        public int CourseID = -1;
        public string CourseName = string.Empty;

        /// <summary>
        /// Owned by the form and filled once at Load. The combo boxes bind to these tables, so
        /// their rows back the selected items.
        /// </summary>
        private Data.DS.GolferDataTable golferTable = new Data.DS.GolferDataTable();
        private Data.DS.CourseDataTable courseTable = new Data.DS.CourseDataTable();


        public ScorecardAddGolferForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this._mainMenu = new System.Windows.Forms.MainMenu();
            this._addMenuItem = new System.Windows.Forms.MenuItem();
            this._cancelMenuItem = new System.Windows.Forms.MenuItem();
            this._selectCourse = new System.Windows.Forms.ComboBox();
            this._selectGolfer = new System.Windows.Forms.ComboBox();
            this._golferLabel = new System.Windows.Forms.Label();
            this._courseLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _mainMenu
            // 
            this._mainMenu.MenuItems.Add(this._addMenuItem);
            this._mainMenu.MenuItems.Add(this._cancelMenuItem);
            // 
            // _addMenuItem
            // 
            this._addMenuItem.Text = "Add";
            this._addMenuItem.Click += new System.EventHandler(this._addMenuItem_Click);
            // 
            // _cancelMenuItem
            // 
            this._cancelMenuItem.Text = "Cancel";
            this._cancelMenuItem.Click += new System.EventHandler(this._cancelMenuItem_Click);
            // 
            // _selectCourse
            // 
            this._selectCourse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._selectCourse.Location = new System.Drawing.Point(3, 73);
            this._selectCourse.Name = "_selectCourse";
            this._selectCourse.Size = new System.Drawing.Size(234, 22);
            this._selectCourse.TabIndex = 6;
            // 
            // _selectGolfer
            // 
            this._selectGolfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._selectGolfer.Location = new System.Drawing.Point(3, 24);
            this._selectGolfer.Name = "_selectGolfer";
            this._selectGolfer.Size = new System.Drawing.Size(234, 22);
            this._selectGolfer.TabIndex = 5;
            // 
            // _golferLabel
            // 
            this._golferLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._golferLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._golferLabel.Location = new System.Drawing.Point(3, 7);
            this._golferLabel.Name = "_golferLabel";
            this._golferLabel.Size = new System.Drawing.Size(234, 14);
            this._golferLabel.Text = "Golfer";
            // 
            // _courseLabel
            // 
            this._courseLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._courseLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._courseLabel.Location = new System.Drawing.Point(3, 56);
            this._courseLabel.Name = "_courseLabel";
            this._courseLabel.Size = new System.Drawing.Size(234, 14);
            this._courseLabel.Text = "Course (Tee)";
            // 
            // ScorecardAddGolferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this._courseLabel);
            this.Controls.Add(this._selectCourse);
            this.Controls.Add(this._selectGolfer);
            this.Controls.Add(this._golferLabel);
            this.ForeColor = System.Drawing.Color.DarkGreen;
            this.Menu = this._mainMenu;
            this.MinimizeBox = false;
            this.Name = "ScorecardAddGolferForm";
            this.Text = "Add Golfer to Scorecard";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ScorecardAddGolferForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void ScorecardAddGolferForm_Load(object sender, System.EventArgs e)
        {
            // A load error is shown and leaves one or both lists empty.
            try
            {
                // golfer selection
                Data.Golfer.GetGolfers(golferTable);
                this._selectGolfer.DataSource = golferTable;
                this._selectGolfer.DisplayMember = "FullName";
                this._selectGolfer.ValueMember = "ID";
               

                // course selection
                Data.Club.GetCoursesByClubID(courseTable, this.ClubID);
                this._selectCourse.DataSource = courseTable;
                this._selectCourse.DisplayMember = "Name";
                this._selectCourse.ValueMember = "ID";
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.ToString());
            }
        }

        private void _addMenuItem_Click(object sender, System.EventArgs e)
        {
            // Needs a selection in both lists, because SelectedItem is cast straight to
            // DataRowView and its Row is read. With an empty list Add does nothing, and Cancel
            // still closes the form.
            if (this._selectGolfer.SelectedItem == null || this._selectCourse.SelectedItem == null) return;
            // SelectedValue is the ID column because ValueMember is "ID". The names come from the
            // bound row itself, and FullName is the computed last-name-first column.
            this.GolferID = System.Convert.ToInt32(this._selectGolfer.SelectedValue);
            this.GolferName = ((Data.DS.GolferRow)((DataRowView)this._selectGolfer.SelectedItem).Row).FullName;
            this.CourseID = System.Convert.ToInt32(this._selectCourse.SelectedValue);
            this.CourseName = ((Data.DS.CourseRow)((DataRowView)this._selectCourse.SelectedItem).Row).Name;

            this.Close();
        }

        private void _cancelMenuItem_Click(object sender, System.EventArgs e)
        {
            // Closes without touching the result fields.
            this.Close();
        }


    }
}
