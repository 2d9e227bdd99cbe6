/*
 * Displays the locally stored golfers in a list that fills the form, and lets the user refresh
 * them from the web service through the menu. On load, the form fills a golfer table from local
 * data and binds the list to it, showing FullName and keeping ID as each item's value. The menu
 * handler fetches friends from the service and saves them locally. It then clears and refills that
 * same table, so the bound list shows the saved data.
 */
namespace SmartGolfScorecard
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for GolferForm.
    /// </summary>
    public class GolferForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem _GetGolfersMenuItem;
        private System.Windows.Forms.ListBox _GroupGolfers;
        /// <summary>
        /// The list box stays bound to this one table instance, so refreshes clear and refill it in
        /// place rather than replacing it.
        /// </summary>
        private Data.DS.GolferDataTable golfer = new Data.DS.GolferDataTable();

        public GolferForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        private void GolferForm_Load(object sender, EventArgs e)
        {
            Data.Golfer.GetGolfers(golfer);
            this._GroupGolfers.DataSource = golfer;
            this._GroupGolfers.DisplayMember = "FullName";
            this._GroupGolfers.ValueMember = "ID";
        }

        private void _GetGolfersMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                GolfScorecardService.BasicHttpBinding_IGolfScorecardService service = new GolfScorecardService.BasicHttpBinding_IGolfScorecardService();
                service.UserAgent = Data.Settings.GetUserAgent();
                GolfScorecardService.Golfer[] myGolfer = service.GetMyFriends();
                Data.Golfer.SaveFromService(myGolfer);
                // Clearing first means the table holds only what GetGolfers loads next, not the
                // previous rows as well.
                golfer.Clear();
                Data.Golfer.GetGolfers(golfer);
                _GroupGolfers.Refresh();
            }
            catch (System.Exception err)
            {
                // A failure in the fetch, the save or the reload is shown as the full exception
                // text, and the form stays open.
                MessageBox.Show(err.ToString());
            }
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this._GetGolfersMenuItem = new System.Windows.Forms.MenuItem();
            this._GroupGolfers = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this._GetGolfersMenuItem);
            // 
            // _GetGolfersMenuItem
            // 
            this._GetGolfersMenuItem.Text = "Get Golfers";
            this._GetGolfersMenuItem.Click += new System.EventHandler(this._GetGolfersMenuItem_Click);
            // 
            // _GroupGolfers
            // 
            this._GroupGolfers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GroupGolfers.Location = new System.Drawing.Point(0, 0);
            this._GroupGolfers.Name = "_GroupGolfers";
            this._GroupGolfers.Size = new System.Drawing.Size(240, 268);
            this._GroupGolfers.TabIndex = 1;
            // 
            // GolferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this._GroupGolfers);
            this.Menu = this.mainMenu1;
            this.Name = "GolferForm";
            this.Text = "Golfers";
            this.Load += new System.EventHandler(this.GolferForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
