using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SmartGolfScorecard.Data;
using static SmartGolfScorecard.Data.DS;

namespace SmartGolfScorecard
{
    public partial class ScorecardForm : Form
    {
        // fill table adapters -- class level for memory
        ClubDataTable clubTable = new ClubDataTable();
        RoundDataTable roundTable = new RoundDataTable();
        ScorecardDataTable scorecardTable = new ScorecardDataTable();

        // properties used to denote editing of data
        public Guid RoundID = Guid.Empty;

        public ScorecardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Screen initialization
        /// </summary>
        void ScorecardForm_Load(object sender, EventArgs e)
        {
            // Defaults the type to "All".
            _type.SelectedIndex = 0;

            Club.GetClubs(clubTable);
            _clubs.DataSource = clubTable;
            _clubs.DisplayMember = "Name";
            _clubs.ValueMember = "ID";

            // if we are editing, look up data
            if (RoundID != Guid.Empty)
            {
                ScorecardDataTable sct = new ScorecardDataTable();
                Scorecard.GetScorecardForSetupByRoundID(RoundID, roundTable, sct);
                // populate round stuff
                if (roundTable.Count > 0)
                {
                    _clubs.SelectedValue = roundTable[0].ClubID;
                    _date.Value = roundTable[0].Date;
                    _type.Text = roundTable[0].Type;
                }
                // populate scorecard stuff
                scorecardTable = sct;
                if (scorecardTable.Count > 0)
                {
                    foreach (ScorecardRow scr in scorecardTable)
                    {
                        ListViewItem lvi = new ListViewItem(scr.GolferName);
                        lvi.SubItems.Add(scr.CourseName);
                        // The row travels with the list item so edit, remove and save can read it
                        // back.
                        lvi.Tag = scr;
                        _golfers.Items.Add(lvi);
                    }
                }
            }
        }

        /// <summary>
        /// Creates/Edits golfer and course
        /// </summary>
        void _addGolferCourse_Click(object sender, EventArgs e)
        {
            // bring up the add form to get the info
            ScorecardAddGolferForm form = new ScorecardAddGolferForm();
            form.ClubID = Convert.ToInt32(_clubs.SelectedValue);
            form.ShowDialog();
            // Values are read before Dispose because the form is not used after it is released.
            int golferID = form.GolferID;
            int courseID = form.CourseID;
            string golferName = form.GolferName;
            string courseName = form.CourseName;
            form.Dispose();

            // look for existing golfer and update info in case it's an edit
            bool exists = false;
            for (int rp = 0; rp < _golfers.Items.Count; rp++)
            {
                ScorecardRow scr = (ScorecardRow)_golfers.Items[rp].Tag;
                // Golfers are matched by ID, so picking a golfer already in the list changes their
                // course instead of adding a second entry.
                if (scr.GolferID == golferID)
                {
                    scr.CourseID = courseID;
                    _golfers.Items[rp].Tag = scr;
                    _golfers.Items[rp].SubItems[1].Text = courseName;
                    exists = true;
                }
            }
            if (!exists)
            {
                // put in GUI
                ListViewItem lvi = new ListViewItem(golferName);
                lvi.SubItems.Add(courseName);
                // prepare ScorecardRow for update (default blank for save later)
                ScorecardRow scr = scorecardTable.NewScorecardRow();
                scr.CourseID = courseID;
                scr.GolferID = golferID;
                scr.ID = Guid.NewGuid();
                // store ScorecardRow with LVI for update
                lvi.Tag = scr;
                _golfers.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Removes golfer and course from list
        /// </summary>
        void _removeGolferCourse_Click(object sender, EventArgs e)
        {
            if (_golfers.SelectedIndices.Count > 0)
            {
                ScorecardRow scr = (ScorecardRow)_golfers.Items[_golfers.SelectedIndices[0]].Tag;
                // Rows made in _addGolferCourse_Click are never added to scorecardTable and stay
                // Detached, so only rows loaded from a saved round are removed from the table.
                if (scr.RowState != DataRowState.Detached)
                    scorecardTable.RemoveScorecardRow(scr);
                _golfers.Items.RemoveAt(_golfers.SelectedIndices[0]);
            }
        }

        /// <summary>
        /// Clears list on change of club
        /// </summary>
        void _clubs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The golfers' courses belong to the previously selected club, so changing club drops
            // them all.
            _golfers.Items.Clear();
            scorecardTable.Clear();
        }

        /// <summary>
        /// save menu click
        /// </summary>
        void _saveMenuItem_Click(object sender, EventArgs e)
        {
            // update tables for save
            Guid id = RoundID;
            RoundRow rr;
            // Guid.Empty marks a new round; any other value means the form was opened to edit that
            // round.
            if (RoundID == Guid.Empty)
            {
                id = Guid.NewGuid();
                rr = roundTable.NewRoundRow();
                rr.ID = id;
                rr.ClubID = Convert.ToInt32(_clubs.SelectedValue);
                rr.Date = _date.Value;
                rr.Type = _type.Text;
                roundTable.AddRoundRow(rr);
            }
            else
            {
                // An existing round is expected to have been loaded into roundTable[0] during
                // Load.
                roundTable[0].Date = _date.Value;
                roundTable[0].ClubID = Convert.ToInt32(_clubs.SelectedValue);
                roundTable[0].Type = _type.Text;
            }
            // scorecard table is updated with new rows having blank guids from the NewScorecardRow method, and need 
            // new guids as well as updated round information
            ScorecardDataTable newSCT = new ScorecardDataTable();
            foreach (ListViewItem item in _golfers.Items)
            {
                ScorecardRow scr = (ScorecardRow)item.Tag;
                // Rows take the round ID here so new rounds pick up the ID generated above.
                scr.RoundID = id;
                // Every listed golfer is copied into a fresh table, so the saved set is exactly
                // what the list shows, including rows that were never added to scorecardTable.
                ScorecardRow newScr = newSCT.NewScorecardRow();
                newScr.ID = scr.ID;
                newScr.GolferID = scr.GolferID;
                newScr.CourseID = scr.CourseID;
                newScr.RoundID = scr.RoundID;
                newSCT.AddScorecardRow(newScr);
            }
            // save it and close
            Data.Scorecard.SaveScorecard(roundTable, newSCT);
            Close();
        }

        /// <summary>
        /// cancel menu click
        /// </summary>
        void _cancelMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// this is a way to make the two little "buttons" (added to resources since latin font wouldn't render)
        /// look like little buttons and have custom hover coloring with mouse events
        /// </summary>
        void _addGolferCourse_MouseDown(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).BackColor = Color.Honeydew;
        }
        void _addGolferCourse_MouseUp(object sender, MouseEventArgs e)
        {
            ((PictureBox)sender).BackColor = SystemColors.Control;
        }
    }
}
