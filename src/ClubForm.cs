/*
 * Shows clubs, courses and course holes in three stacked list boxes, filled from typed DataSet
 * tables through static Club methods. Loading the form runs the refresh handler, which fills all
 * three lists without any filter. Picking a club reloads the course list with that club's courses,
 * and picking a course reloads the hole list with that course's holes. Each entry is a ListBoxItem
 * holding a row ID and a display string, and the ID read back from the selection filters the next
 * list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SmartGolfScorecard.Data;

namespace SmartGolfScorecard
{
	public class ClubForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListBox _Clubs;
		private System.Windows.Forms.Button _Refresh;
		private System.Windows.Forms.ListBox _Courses;
		private System.Windows.Forms.ListBox _CourseHoles;

		public ClubForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Designer components are released only on an explicit dispose, while base disposal runs
		/// in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this._Clubs = new System.Windows.Forms.ListBox();
			this._Refresh = new System.Windows.Forms.Button();
			this._Courses = new System.Windows.Forms.ListBox();
			this._CourseHoles = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// _Clubs
			// 
			this._Clubs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._Clubs.Location = new System.Drawing.Point(3, 3);
			this._Clubs.Name = "_Clubs";
			this._Clubs.Size = new System.Drawing.Size(234, 100);
			this._Clubs.TabIndex = 0;
			this._Clubs.SelectedIndexChanged += new System.EventHandler(this._Clubs_SelectedIndexChanged);
			// 
			// _Refresh
			// 
			this._Refresh.Location = new System.Drawing.Point(3, 245);
			this._Refresh.Name = "_Refresh";
			this._Refresh.Size = new System.Drawing.Size(72, 20);
			this._Refresh.TabIndex = 1;
			this._Refresh.Text = "Refresh";
			this._Refresh.Click += new System.EventHandler(this._Refresh_Click);
			// 
			// _Courses
			// 
			this._Courses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._Courses.Location = new System.Drawing.Point(3, 107);
			this._Courses.Name = "_Courses";
			this._Courses.Size = new System.Drawing.Size(234, 72);
			this._Courses.TabIndex = 2;
			this._Courses.SelectedIndexChanged += new System.EventHandler(this._Courses_SelectedIndexChanged);
			// 
			// _CourseHoles
			// 
			this._CourseHoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._CourseHoles.Location = new System.Drawing.Point(3, 184);
			this._CourseHoles.Name = "_CourseHoles";
			this._CourseHoles.Size = new System.Drawing.Size(234, 58);
			this._CourseHoles.TabIndex = 3;
			// 
			// ClubForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.DarkGreen;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this._CourseHoles);
			this.Controls.Add(this._Courses);
			this.Controls.Add(this._Refresh);
			this.Controls.Add(this._Clubs);
			this.Menu = this.mainMenu1;
			this.Name = "ClubForm";
			this.Text = "Clubs";
			this.Load += new System.EventHandler(this.ClubForm_Load);
			this.ResumeLayout(false);

		}

		private void _Refresh_Click(object sender, System.EventArgs e)
		{
	        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Handle clubs
			DS.ClubDataTable clubs = new DS.ClubDataTable();
            Club.GetClubs(clubs);

            // With items added by hand, DisplayMember makes each entry show its Value text.
            _Clubs.ValueMember = "ID";
            _Clubs.DisplayMember = "Value";

			ListBoxItem listBoxItem;
            // Clearing first keeps repeated refreshes from piling up duplicate entries.
            _Clubs.Items.Clear();
            foreach (DS.ClubRow row in clubs)
            {
                listBoxItem = new ListBoxItem();
                listBoxItem.ID = row.ID;
                listBoxItem.Value = row.Name;
                _Clubs.Items.Add(listBoxItem);
            }

			// Handle Courses (all unspecified clubs)
			DS.CourseDataTable courses = new DS.CourseDataTable();
            Club.GetCourses(courses);

            _Courses.ValueMember = "ID";
            _Courses.DisplayMember = "Value";

            _Courses.Items.Clear();
            foreach (DS.CourseRow row in courses)
            {
                listBoxItem = new ListBoxItem();
                listBoxItem.ID = row.ID;
                // The display text joins ID, name and Holes with spaces, so ID 4, name North and
                // Holes 18 give "4 North 18".
                listBoxItem.Value = row.ID + " " + row.Name + " " + row.Holes;
                _Courses.Items.Add(listBoxItem);
            }

			// Handle Holes (all unspecified courses)
			DS.CourseHoleDataTable holes = new DS.CourseHoleDataTable();
            Club.GetCourseHoles(holes);

            _CourseHoles.ValueMember = "ID";
            _CourseHoles.DisplayMember = "Value";

            _CourseHoles.Items.Clear();
            foreach (DS.CourseHoleRow row in holes)
            {
                listBoxItem = new ListBoxItem();
                listBoxItem.ID = row.ID;
                // A hole with ID 12, par 4 and distance 380 is shown as "12 4 380".
                listBoxItem.Value = row.ID + " " + row.Par + " " + row.Distance;
                _CourseHoles.Items.Add(listBoxItem);
            }


			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void ClubForm_Load(object sender, System.EventArgs e)
		{
			// Reusing the refresh handler means the form opens with all three lists filled.
			_Refresh_Click(sender, EventArgs.Empty);
		}

		private void _Clubs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Handle Courses for specified club
			DS.CourseDataTable courses = new DS.CourseDataTable();

			ListBoxItem listBoxItem = new ListBoxItem();

			// Get the selected item
			listBoxItem = (ListBoxItem) _Clubs.SelectedItem;
			// With nothing selected, the cursor is restored and both lower lists stay as they
			// were.
			if (listBoxItem == null)
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

            // Only the course list is replaced, so the hole list keeps its earlier content until a
            // course is chosen.
            Club.GetCoursesByClubID(courses, listBoxItem.ID);

            _Courses.Items.Clear();
            foreach (DS.CourseRow row in courses)
            {
                listBoxItem = new ListBoxItem();
                listBoxItem.ID = row.ID;
                listBoxItem.Value = row.ID + " " + row.Name + " " + row.Holes;
                _Courses.Items.Add(listBoxItem);
            }
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void _Courses_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Handle CourseHoles for specified course
			DS.CourseHoleDataTable holes = new DS.CourseHoleDataTable();

			ListBoxItem listBoxItem = new ListBoxItem();

			// Get the selected item
			listBoxItem = (ListBoxItem) _Courses.SelectedItem;
			if (listBoxItem == null)
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

            // The selected course's ID limits the hole table to that course's rows.
            Club.GetCourseHolesByCourseID(holes, listBoxItem.ID);

            _CourseHoles.Items.Clear();
            foreach (DS.CourseHoleRow row in holes)
            {
                listBoxItem = new ListBoxItem();
                listBoxItem.ID = row.ID;
                listBoxItem.Value = row.ID + " " + row.Par + " " + row.Distance;
                _CourseHoles.Items.Add(listBoxItem);
            }
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}
	}
}
