using System;
using System.Windows.Forms;

namespace SmartGolfScorecard
{
    /// <summary>
    /// Main screen of the application.
    /// </summary>
    public partial class MainForm : Form
    {
        private SmartGolfScorecard.Data.DS.RoundDataTable RoundTable = new SmartGolfScorecard.Data.DS.RoundDataTable();
        private SmartGolfScorecard.Data.DS.ScorecardDataTable ScorecardTable = new SmartGolfScorecard.Data.DS.ScorecardDataTable();
        private SmartGolfScorecard.Data.DS.ScorecardDetailDataTable ScorecardDetailTable = new SmartGolfScorecard.Data.DS.ScorecardDetailDataTable();

        public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Load the settings
            Data.Settings.Load();
            // Verify that all settings have been saved. There is no
            // need to have anything loaded since the data will come online
            // and other functions such as GetDetails will load the data needed
            // at that time.
            if (Data.Settings.Loaded != true)
            {
                MessageBox.Show("GolfScorecard.ws login information is missing. Please enter it now.", "Smart Golf Scorecard");
                _SettingsMenuItem_Click(sender, EventArgs.Empty);
            }
            // Get up to date report about scorecard enteries
            _golfers.Text = Data.Golfer.GetGolferCount().ToString();
            _clubs.Text = Data.Club.GetClubCount().ToString();
            _rounds.Text = Data.Scorecard.GetRoundCount().ToString();
            
            UpdateActiveRoundSummary();
        }

        /// <summary>
        /// Rebuilds the summary from the database. If there is no active round, it returns before
        /// the list view is cleared.
        /// </summary>
        private void UpdateActiveRoundSummary()
        {
            // Get the scorecard data
            ScorecardTable.Clear();
            ScorecardDetailTable.Clear();

            // Make sure we have the active round
            Data.Scorecard.GetActiveRound(RoundTable);
            // Verify that we have an active round at the moment
            if (RoundTable.Count == 0)
            {
                // No active round, do nothing
                return;
            }
            else
            {
                Data.Scorecard.GetActiveScorecards(ScorecardTable, ScorecardDetailTable);
                // now mark any record that is incomplete like number of holes doesn't
                // match the part card for that course type.
                Data.Scorecard.MarkCompleteScorecards(ScorecardTable, ScorecardDetailTable);
            }

            // If we got to this point we have a valid active round
            // with scorecard data and scorecard details. Load the list view
            _summaryListView.Items.Clear();
            // These are declared outside the loop and reset for each scorecard, so totals never
            // carry over between golfers.
            int Front;
            int Back;
            int Total;
            string strFront;
            string strBack;
            string strTotal;
            string strPlusMinus;
            foreach (SmartGolfScorecard.Data.DS.ScorecardRow scorecardrow in ScorecardTable)
            {
                Front = 0;
                Back = 0;
                Total = 0;
                strFront = String.Empty;
                strBack = String.Empty;
                strTotal = String.Empty;
                strPlusMinus = String.Empty;

                // Only complete scorecards get scores. Incomplete ones show blank score columns
                // and are painted red below.
                if (scorecardrow.Complete == true)
                {
                    // This scans every detail row for each scorecard and picks out the rows that
                    // belong to it by ScorecardID.
                    foreach (SmartGolfScorecard.Data.DS.ScorecardDetailRow scorecarddetailrow in ScorecardDetailTable)
                    {
                        if (scorecardrow.ID == scorecarddetailrow.ScorecardID)
                        {
                            // Holes 1 to 9 go to the front nine, and all higher hole numbers go to
                            // the back. For example, a front of 40 and a back of 42 give a total
                            // of 82.
                            if (scorecarddetailrow.Hole <= 9)
                            {
                                Front += scorecarddetailrow.Score;
                            }
                            else
                            {
                                Back += scorecarddetailrow.Score;
                            }
                        }
                    }

                    Total = Front + Back;

                    // A sum of zero is shown as blank rather than "0". For example, a complete
                    // nine-hole card on holes 1 to 9 shows an empty Back column.
                    strFront = (Front == 0) ? String.Empty : Front.ToString();
                    strBack = (Back == 0) ? String.Empty : Back.ToString();
                    strTotal = (Total == 0) ? String.Empty : Total.ToString();

                }
                
                ListViewItem item = new ListViewItem();
                item.Text = scorecardrow.GolferName + " / " + scorecardrow.CourseName;
                item.SubItems.Add(strFront);
                item.SubItems.Add(strBack);
                item.SubItems.Add(strTotal);
                item.SubItems.Add(strPlusMinus);
                // The red and white colouring marks cards that MarkCompleteScorecards found
                // incomplete.
                if (scorecardrow.Complete == false)
                {
                    item.BackColor = System.Drawing.Color.Red;
                    item.ForeColor = System.Drawing.Color.White;
                }
                _summaryListView.Items.Add(item);
            }
        }

        private void _GolferMenuItem_Click(object sender, EventArgs e)
        {
            GolferForm frm = new GolferForm();
            frm.ShowDialog();
        }

        private void _SettingsMenuItem_Click(object sender, EventArgs e)
        {
            SettingsForm frm = new SettingsForm();
            frm.ShowDialog();
        }

        private void _ClubsMenuItem_Click(object sender, EventArgs e)
        {
            ClubForm frm = new ClubForm();
            frm.ShowDialog();
        }

        private void _roundsMenuItem_Click(object sender, EventArgs e)
        {
            RoundsForm frm = new RoundsForm();
            frm.ShowDialog();

            // The Rounds dialog may change the active round or add and remove rounds, so both the
            // summary and the count are refreshed after it closes.
            UpdateActiveRoundSummary();
            _rounds.Text = Data.Scorecard.GetRoundCount().ToString();
        }

        private void _activeRoundMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            ActiveRoundForm frm = new ActiveRoundForm();
            frm.ShowDialog();
            // The active round's scores may have been edited in the dialog, so the summary is
            // rebuilt afterwards.
            UpdateActiveRoundSummary();
        }

        #region Delegates

        /// <summary>
        /// The download and upload handlers reuse this delegate to run the service methods through
        /// Control.Invoke.
        /// </summary>
        public delegate void TestDelegate();

        public TestDelegate myDelegate;

        #endregion

        #region Button Handlers

        private void _downloadGolfers_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Show the status controls
            _summaryListView.Visible = false;
            _statusPanel.Visible = true;
            _activeRoundsLabel.Visible = false;

            _statusLabel.Text = "Downloading Golfer data " + System.DateTime.Now.ToShortTimeString();
            // refresh the screen
            Refresh();

            myDelegate = new TestDelegate(DownloadGolfers);
            // The download runs synchronously on the UI thread. The golfer count below is read
            // only after it has finished.
            _progressBar.Invoke(myDelegate);

            // update the label
            _golfers.Text = Data.Golfer.GetGolferCount().ToString();
        }

        private void _downloadClubs_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Show the status controls
            _summaryListView.Visible = false;
            _statusPanel.Visible = true;
            _activeRoundsLabel.Visible = false;

            _statusLabel.Text = "Downloading Clubs data " + System.DateTime.Now.ToShortTimeString();
            // refresh the screen
            Refresh();

            myDelegate = new TestDelegate(DownloadClubs);
            // The download runs synchronously on the UI thread. The club count below is read only
            // after it has finished.
            _progressBar.Invoke(myDelegate);

            // update the label
            _clubs.Text = Data.Club.GetClubCount().ToString();
        }

        private void _uploadRounds_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Show the status controls
            _summaryListView.Visible = false;
            _statusPanel.Visible = true;
            _activeRoundsLabel.Visible = false;

            _statusLabel.Text = "Uploading Rounds " + System.DateTime.Now.ToShortTimeString();
            // refresh the screen
            this.Refresh();

            myDelegate = new TestDelegate(UploadScorecards);
            // The upload runs synchronously on the UI thread. UploadScorecards restores the list
            // view and cursor in its finally block.
            _progressBar.Invoke(myDelegate);
        }
        #endregion

        #region Service Interaction
        private void DownloadGolfers()
        {
            try
            {
                // Create an instance of the web service from IIS
                GolfScorecardService.BasicHttpBinding_IGolfScorecardService service = new GolfScorecardService.BasicHttpBinding_IGolfScorecardService();
                // Insert user agent data into the header to prevent 404
                service.UserAgent = SmartGolfScorecard.Data.Settings.GetUserAgent();
                // Get the golfer data from the service
                GolfScorecardService.Golfer[] golfers = service.GetMyFriends();

                // Verify that there is data to work with
                if (golfers == null)
                {
                    MessageBox.Show("Could not retrieve Golfer data. Please verify that you GolfScorecard login is entered correctly in the Settings and try again.", "Smart Golf Scorecard");
                    return;
                }

                // Save that data
                Data.Golfer.SaveFromService(golfers);
            }
            catch (Exception ex)
            {
                // A network or service failure is shown instead of ending the program.
                MessageBox.Show(ex.ToString(), "Smart Golf Scorecard");
            }
            finally
            {
                // Show the status controls
                _summaryListView.Visible = true;
                _statusPanel.Visible = false;
                _activeRoundsLabel.Visible = true;

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void DownloadClubs()
        {
            try
            {
                // Create an instance of the web service from IIS
                GolfScorecardService.BasicHttpBinding_IGolfScorecardService service = new GolfScorecardService.BasicHttpBinding_IGolfScorecardService();
                // Insert user agent data into the header to prevent 404
                service.UserAgent = SmartGolfScorecard.Data.Settings.GetUserAgent();
                // Get the club data from the service
                GolfScorecardService.ClubsData myclubdata = service.GetMyClubs();

                // Verify that there is data to work with
                if (myclubdata == null)
                {
                    MessageBox.Show("Could not retrieve Clubs data. Please verify that you GolfScorecard login is entered correctly in the Settings and try again.", "Smart Golf Scorecard");
                    return;
                }

                // Save that data
                Data.Club.SaveClubsData(myclubdata);
            }
            catch (Exception ex)
            {
                // A network or service failure is shown instead of ending the program.
                MessageBox.Show(ex.ToString(), "Smart Golf Scorecard");
            }
            finally
            {
                // Show the status controls
                _summaryListView.Visible = true;
                _statusPanel.Visible = false;
                _activeRoundsLabel.Visible = true;

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void UploadScorecards()
        {

            try
            {

                // This counts only rounds whose scorecards were all complete and were all sent.
                // The message at the end reports this number.
                int RoundsUploaded = 0;
                // Create an instance of the web service from IIS
                GolfScorecardService.BasicHttpBinding_IGolfScorecardService service = new GolfScorecardService.BasicHttpBinding_IGolfScorecardService();
                // Insert user agent data into the header to prevent 404
                service.UserAgent = SmartGolfScorecard.Data.Settings.GetUserAgent();

                // Get + Save
                SmartGolfScorecard.Data.DS.RoundDataTable roundtable = new Data.DS.RoundDataTable();
                SmartGolfScorecard.Data.DS.ScorecardDataTable scorecardtable = new Data.DS.ScorecardDataTable();
                SmartGolfScorecard.Data.DS.ScorecardDetailDataTable scorecarddetailtable = new Data.DS.ScorecardDetailDataTable();

                SmartGolfScorecard.Data.Scorecard.GetRoundsForUpload(roundtable);

                foreach (SmartGolfScorecard.Data.DS.RoundRow roundrow in roundtable)
                {
                    // Reload scorecards and details for this round, then recompute Complete, so
                    // the decision below uses fresh data for each round. The load appends, so the
                    // previous round's scorecards are cleared first.
                    scorecardtable.Clear();
                    SmartGolfScorecard.Data.Scorecard.GetScorecardsRoundID(roundrow.ID, scorecardtable);
                    SmartGolfScorecard.Data.Scorecard.GetScorecardDetail(scorecarddetailtable);
                    SmartGolfScorecard.Data.Scorecard.MarkCompleteScorecards(scorecardtable,scorecarddetailtable);

                    // First we need to make sure that all scorecards for this round
                    // are complete, we can't upload the round with an incomplete scorecard
                    bool rCompleteRow = true;
                    // A single incomplete scorecard blocks the whole round. None of its cards are
                    // sent, and the round is not marked uploaded.
                    foreach (SmartGolfScorecard.Data.DS.ScorecardRow row in scorecardtable)
                    {
                        if (row.Complete == false)
                        {
                            rCompleteRow = false;
                        }
                    }

                    // scorecard is complete, let's upload
                    if (rCompleteRow == true)
                    {
                        foreach (SmartGolfScorecard.Data.DS.ScorecardRow row in scorecardtable)
                        {
                            SmartGolfScorecard.GolfScorecardService.Scorecard2 scorecard = new SmartGolfScorecard.GolfScorecardService.Scorecard2();
                            scorecard.CourseID = row.CourseID.ToString();
                            scorecard.PlayerID = row.GolferID.ToString();
                            scorecard.RoundType = roundrow.Type;
                            // The date is sent as the text of DateTime.ToString, so its format
                            // follows the device culture.
                            scorecard.Date = roundrow.Date.ToString();
                            scorecard.Notes = "Posted by Smart Golf Scorecard";

                            // The detail table still holds rows from the load above or from the
                            // previous scorecard. Clearing it keeps only this card's holes, so the
                            // array below has exactly one entry per row.
                            scorecarddetailtable.Clear();
                            SmartGolfScorecard.Data.Scorecard.GetScorecardDetailByScorecardID(row.ID, scorecarddetailtable);

                            // get the scorecard details
                            SmartGolfScorecard.GolfScorecardService.ScorecardDetails2[] scorecarddetails = new SmartGolfScorecard.GolfScorecardService.ScorecardDetails2[scorecarddetailtable.Count];
                            // Fills the array in the order of the detail rows. Its length equals
                            // the row count, so every slot is filled.
                            int i = 0;
                            foreach (SmartGolfScorecard.Data.DS.ScorecardDetailRow scorecarddetailrow in scorecarddetailtable)
                            {
                                scorecarddetails[i] = new SmartGolfScorecard.GolfScorecardService.ScorecardDetails2();
                                scorecarddetails[i].Hole = scorecarddetailrow.Hole.ToString();
                                scorecarddetails[i].Score = scorecarddetailrow.Score.ToString();
                                scorecarddetails[i].Putts = scorecarddetailrow.Putts.ToString();
                                scorecarddetails[i].DrivingDistance = scorecarddetailrow.DrivingDistance.ToString();
                                scorecarddetails[i].FairwayHit = scorecarddetailrow.DrivingAccuracy.ToString();
                                scorecarddetails[i].GIR = scorecarddetailrow.GIR.ToString();
                                scorecarddetails[i].UpDown = scorecarddetailrow.UpDown.ToString();
                                scorecarddetails[i].SandSave = scorecarddetailrow.SandSave.ToString();
                                
                                i++;
                            }

                            // At this point, we should have all the data for the scorecard
                            // and scorecard details. Let's make a call to the service to
                            // upload 
                            service.CreateScorecard2(scorecard, scorecarddetails);

                        }

                        // If we get here we uploaded a typed set representing a scorecard
                        // that is marked complete lets go ahead and set the round to uploaded
                        SmartGolfScorecard.Data.Scorecard.SetRoundUploadedValue(roundrow.ID, true);
                        RoundsUploaded++;

                    }
                }

                MessageBox.Show("You have uploaded " + RoundsUploaded.ToString() + " round(s). Please doublecheck GolfScorecard.ws to verify that the round(s) have successfully transfered over.", "Smart Golf Scorecard");
            }
            catch (Exception ex)
            {
                // An exception stops the whole loop. Rounds handled earlier keep their uploaded
                // mark, and later rounds are left untouched. Scorecards of the failing round that
                // were already sent are not rolled back.
                MessageBox.Show(ex.ToString(), "Smart Golf Scorecard");
            }
            finally
            {
                // Show the status controls
                _summaryListView.Visible = true;
                _statusPanel.Visible = false;
                _activeRoundsLabel.Visible = true;

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        private void _exitMenuItem_Click(object sender, EventArgs e)
        {
            // Button1 is the default, so pressing Enter confirms the exit.
            if (MessageBox.Show("Are you sure you want to exit?", "Smart Golf Scorecard", MessageBoxButtons.YesNo, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

    }
}
