/*
 * Shows saved rounds in a list view and lets the menu create, edit, delete and activate a round
 * and mark it uploaded or not uploaded. LoadData fills the list from Scorecard.GetRounds and
 * stores each round ID in its item's Tag. Each action handler reads the first selected item's Tag
 * as a Guid, calls the matching Scorecard method, and then rebuilds the whole list so it reflects
 * the change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartGolfScorecard.Data;

namespace SmartGolfScorecard
{
    public partial class RoundsForm : Form
    {
        /// <summary>
        /// This table lives as long as the form; LoadData clears and refills it each time.
        /// </summary>
        DS.RoundDataTable roundTable = new DS.RoundDataTable();
        public RoundsForm()
        {
            InitializeComponent();
        }

        private void _newMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed once it closes, and the list is reloaded whatever the dialog
            // returned.
            ScorecardForm form = new ScorecardForm();
            form.ShowDialog();
            form.Dispose();
            LoadData();
        }

        private void _editMenuItem_Click(object sender, EventArgs e)
        {
            // The action handlers do nothing when no item is selected, and with several selected
            // they act only on the first.
            if (_Scorecards.SelectedIndices.Count == 0)
            {
                return;
            }
            ScorecardForm form = new ScorecardForm();
            // RoundID is set before ShowDialog so the dialog opens that round; the Tag holds
            // row.ID from LoadData, and its string form is parsed back into a Guid.
            form.RoundID = new Guid(_Scorecards.Items[_Scorecards.SelectedIndices[0]].Tag.ToString());
            form.ShowDialog();
            form.Dispose();
            LoadData();
        }

        private void RoundsForm_Load(object sender, EventArgs e)
        {
            LoadData();

        }

        private void LoadData()
        {
            roundTable.Clear();
            Scorecard.GetRounds(roundTable);
            _Scorecards.Items.Clear();
            foreach (DS.RoundRow row in roundTable)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = row.ID;
                item.Text = row.Date.ToShortDateString();
                item.SubItems.Add(row.ClubName);
                if (row.Selected)
                {
                    item.BackColor = Color.ForestGreen;
                    item.ForeColor = Color.LawnGreen;
                }
                // This runs after the Selected check, so a round that is both selected and
                // uploaded ends up with a gray background and light green text.
                if (row.Uploaded)
                {
                    item.BackColor = Color.Gray;
                }
                _Scorecards.Items.Add(item);
            }
        }

        private void _deleteMenuItem_Click(object sender, EventArgs e)
        {
            if (_Scorecards.SelectedIndices.Count == 0)
            {
                return;
            }

            // The round is deleted only on Yes, which is also the default button.
            if (MessageBox.Show("Are you sure you want to delete selected Round?", "Smart GolfScorecard", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Guid roundID = new Guid(_Scorecards.Items[_Scorecards.SelectedIndices[0]].Tag.ToString());
                Scorecard.DeleteRound(roundID);
                LoadData();
            }
        }

        private void _activateMenuItem_Click(object sender, EventArgs e)
        {
            if (_Scorecards.SelectedIndices.Count == 0)
            {
                return;
            }
            Guid roundID = new Guid(_Scorecards.Items[_Scorecards.SelectedIndices[0]].Tag.ToString());
            Scorecard.ActivateRound(roundID);
            LoadData();

        }

        private void _markNotUploadedMenuItem_Click(object sender, EventArgs e)
        {
            if (_Scorecards.SelectedIndices.Count == 0)
            {
                return;
            }
            Guid roundID = new Guid(_Scorecards.Items[_Scorecards.SelectedIndices[0]].Tag.ToString());
            Scorecard.SetRoundUploadedValue(roundID, false);
            LoadData();
        }

        private void _markUploadedMenuItem_Click(object sender, EventArgs e)
        {
            if (_Scorecards.SelectedIndices.Count == 0)
            {
                return;
            }
            Guid roundID = new Guid(_Scorecards.Items[_Scorecards.SelectedIndices[0]].Tag.ToString());
            Scorecard.SetRoundUploadedValue(roundID, true);
            LoadData();

        }
    }
}
