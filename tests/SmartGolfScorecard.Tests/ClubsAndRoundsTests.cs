/*
 * UI tests for the clubs, rounds, round setup and add-golfer screens. Each test runs on the
 * golfers, clubs, courses and holes that SaveGolfersAndClubs stores first. TestBase drives the
 * screens: Show opens a form, Get finds a control by its field name, and Click fires a button or
 * menu item. A modal dialog is handled by queueing an action in Dialogs before the click that
 * opens it. That action gets the dialog and ends by closing it, so the click returns only after
 * its steps have run. Results are then read back through the Scorecard and Club data methods.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartGolfScorecard.Data;
using Xunit;

namespace SmartGolfScorecard.Tests
{
    public class ClubsAndRoundsTests : TestBase
    {
        public ClubsAndRoundsTests()
        {
            SaveGolfersAndClubs();
        }

        [Fact]
        public void ClubsScreen_AClubListsItsCourses_ACourseItsHoles_RefreshListsAll()
        {
            ClubForm form = Show(new ClubForm());
            ListBox clubs = Get<ListBox>(form, "_Clubs"), courses = Get<ListBox>(form, "_Courses"), holes = Get<ListBox>(form, "_CourseHoles");
            // Clubs are listed by name. Alpha is club 1 and Beta is club 2, which the
            // SelectedValue calls below rely on.
            Assert.Equal(new[] { "Alpha", "Beta" }, Texts(clubs));
            // Each course reads as ID, name and hole count, sorted by name rather than ID. With no
            // club picked all three courses appear.
            Assert.Equal(new[] { "12 Gold 9", "21 Red 9", "11 White 18" }, Texts(courses));
            // With no course picked, every hole is listed: 18 for course 11 plus 9 each for
            // courses 12 and 21.
            Assert.Equal(36, holes.Items.Count);

            clubs.SelectedIndex = 1;
            Assert.Equal(new[] { "21 Red 9" }, Texts(courses));
            courses.SelectedIndex = 0;
            // Hole h of course 21 reads as ID 2100+h, par 3+h%3 and distance 300+h. So hole 1 is
            // "2101 4 301" and hole 3 is "2103 3 303". The texts are sorted because list order is
            // not checked.
            Assert.Equal(Enumerable.Range(1, 9).Select(h => (2100 + h) + " " + (3 + h % 3) + " " + (300 + h)), Texts(holes).OrderBy(t => t));

            // Refresh drops the club and course filters, so all three courses and all 36 holes are
            // listed again.
            Click(form, "_Refresh");
            Assert.Equal(3, courses.Items.Count);
            Assert.Equal(36, holes.Items.Count);
        }

        [Fact]
        public void RoundsScreen_ActivatesMarksAndDeletesRounds()
        {
            // SaveRound takes the type, the date and golfer/course ID pairs, and returns the
            // round's ID. ScoreRound then scores only hole 1 of this round.
            Guid first = SaveRound("All", new DateTime(2009, 3, 1), 1, 11);
            ScoreRound(first, (golfer, hole) => hole == 1);
            Guid second = SaveRound("Front", new DateTime(2009, 3, 8), 2, 12);
            RoundsForm form = Show(new RoundsForm());
            ListView list = Get<ListView>(form, "_Scorecards");
            // item finds the row by the round ID in its Tag on every call, so it still works if
            // the screen rebuilds the list after an action.
            Func<Guid, ListViewItem> item = id => list.Items.Cast<ListViewItem>().Single(i => (Guid)i.Tag == id);
            Assert.Equal(new DateTime(2009, 3, 8).ToShortDateString(), item(second).Text);
            Assert.Equal("Alpha", item(second).SubItems[1].Text);
            // ForestGreen marks the active round, as the activation below shows for second. First
            // already has that colour before any activation from this screen.
            Assert.Equal(Color.ForestGreen, item(first).BackColor);

            item(second).Selected = true;
            Click(form, "_activateMenuItem");
            // After activation, second is the only Selected round, so first has lost its active
            // mark.
            Assert.Equal(new[] { second }, Rounds().Where(r => r.Selected).Select(r => r.ID));
            Assert.Equal(Color.ForestGreen, item(second).BackColor);

            item(second).Selected = true;
            Click(form, "_markUploadedMenuItem");
            Assert.True(Rounds().Single(r => r.ID == second).Uploaded);
            Assert.Equal(Color.Gray, item(second).BackColor);
            item(second).Selected = true;
            Click(form, "_markNotUploadedMenuItem");
            Assert.False(Rounds().Single(r => r.ID == second).Uploaded);

            item(first).Selected = true;
            // The delete prompt is answered No first, so both rounds must stay. The second attempt
            // answers Yes.
            Dialogs.Enqueue(Answer(DialogResult.No));
            Click(form, "_deleteMenuItem");
            Assert.Equal(2, list.Items.Count);
            item(first).Selected = true;
            Dialogs.Enqueue(Answer(DialogResult.Yes));
            Click(form, "_deleteMenuItem");
            // Only the kept round is left. Both tables read back after it must be empty as well.
            Assert.Equal(new[] { second }, Rounds().Select(r => r.ID));
            DS.ScorecardDataTable cards = new DS.ScorecardDataTable();
            Scorecard.GetScorecardsRoundID(first, cards);
            DS.ScorecardDetailDataTable details = new DS.ScorecardDetailDataTable();
            Scorecard.GetScorecardDetail(details);
            Assert.Equal(0, cards.Count + details.Count);
        }

        [Fact]
        public void RoundSetup_SavesTheRoundWithItsGolfers_AndEditReplacesThem()
        {
            RoundsForm rounds = Show(new RoundsForm());
            // This action is queued before the New click because the setup screen opens modally
            // and the action runs on it during that click.
            Dialogs.Enqueue(setup =>
            {
                Get<ComboBox>(setup, "_clubs").SelectedValue = 1;
                // Type index 1 is saved as "Front", as the check below shows; index 2 gives
                // "Back".
                Get<ComboBox>(setup, "_type").SelectedIndex = 1;
                Get<DateTimePicker>(setup, "_date").Value = new DateTime(2009, 4, 1);
                AddGolfer(setup, 1, 11);
                AddGolfer(setup, 2, 11);
                AddGolfer(setup, 2, 12);    // a golfer already listed gets the new course
                Click(setup, "_saveMenuItem");
            });
            Click(rounds, "_newMenuItem");

            DS.RoundRow round = Rounds().Single();
            Assert.Equal(new object[] { new DateTime(2009, 4, 1), 1, "Front" }, new object[] { round.Date.Date, round.ClubID, round.Type });
            // Golfer 2 was added twice, and the one card left for that golfer holds the later
            // course, 12.
            Assert.Equal(new[] { "1 11", "2 12" }, Cards(round.ID));
            Assert.Equal(new DateTime(2009, 4, 1).ToShortDateString(), Texts(rounds).Single());

            string[] shown = null;
            Get<ListView>(rounds, "_Scorecards").Items[0].Selected = true;
            Dialogs.Enqueue(setup =>
            {
                ListView golfers = Get<ListView>(setup, "_golfers");
                // This captures the golfer list as Edit loads it, as "Last, First / course",
                // before anything is removed.
                shown = golfers.Items.Cast<ListViewItem>().Select(i => i.Text + " / " + i.SubItems[1].Text).OrderBy(t => t).ToArray();
                golfers.Items[golfers.Items.Cast<ListViewItem>().ToList().FindIndex(i => i.Text == "Archer, Ann")].Selected = true;
                Click(setup, "_removeGolferCourse");
                Get<ComboBox>(setup, "_type").SelectedIndex = 2;
                Click(setup, "_saveMenuItem");
            });
            Click(rounds, "_editMenuItem");

            Assert.Equal(new[] { "Archer, Ann / White", "Baker, Ben / Gold" }, shown);
            // Saving the edit replaces the round's cards and type but keeps its ID, so no second
            // round is made.
            Assert.Equal(new[] { "2 12" }, Cards(round.ID));
            Assert.Equal(new[] { "Back" }, Rounds().Select(r => r.Type));
            Assert.Equal(new[] { round.ID }, Rounds().Select(r => r.ID));
            Assert.Empty(Messages);
        }

        [Fact]
        public void RoundSetup_ChangingClubClearsTheList_AndCancelStoresNothing()
        {
            ScorecardForm setup = Show(new ScorecardForm());
            Get<ComboBox>(setup, "_clubs").SelectedValue = 1;
            AddGolfer(setup, 1, 12);
            // Picking another club empties the golfer list that was built for the previous club.
            Get<ComboBox>(setup, "_clubs").SelectedValue = 2;
            Assert.Empty(Get<ListView>(setup, "_golfers").Items);

            AddGolfer(setup, 1, 21);
            Click(setup, "_cancelMenuItem");
            // Cancel closes the screen without writing a round, even with a golfer listed.
            Assert.Empty(Rounds());
        }

        [Fact]
        public void AddGolfer_ListsTheClubsCourses_AndCancelHandsBackNone()
        {
            // Only club 1's courses are offered, by name, so Beta's Red is absent.
            ScorecardAddGolferForm add = Show(new ScorecardAddGolferForm { ClubID = 1 });
            Assert.Equal(new[] { "Archer, Ann", "Baker, Ben" }, Texts(Get<ComboBox>(add, "_selectGolfer")));
            Assert.Equal(new[] { "Gold", "White" }, Texts(Get<ComboBox>(add, "_selectCourse")));
            Click(add, "_cancelMenuItem");
            // Cancel leaves the IDs at -1 and the names empty, so a caller can tell that nothing
            // was chosen.
            Assert.Equal(new object[] { -1, -1, "", "" }, new object[] { add.GolferID, add.CourseID, add.GolferName, add.CourseName });

            // With no golfer to pick, Add leaves the form open and hands back none.
            Golfer.DeleteAll();
            add = Show(new ScorecardAddGolferForm { ClubID = 1 });
            Click(add, "_addMenuItem");
            Assert.False(add.IsDisposed);
            Assert.Equal(-1, add.GolferID);
        }

        /// <summary>Picks a golfer and course in the Add Golfer screen that "+" opens.</summary>
        void AddGolfer(Form setup, int golferID, int courseID)
        {
            // This is queued before the click on _addGolferCourse, so it runs on the Add Golfer
            // dialog that click opens. Both combos take IDs as their values.
            Dialogs.Enqueue(add =>
            {
                Get<ComboBox>(add, "_selectGolfer").SelectedValue = golferID;
                Get<ComboBox>(add, "_selectCourse").SelectedValue = courseID;
                Click(add, "_addMenuItem");
            });
            Click(setup, "_addGolferCourse");
        }

        static DS.RoundRow[] Rounds()
        {
            DS.RoundDataTable rounds = new DS.RoundDataTable();
            Scorecard.GetRounds(rounds);
            return rounds.Cast<DS.RoundRow>().ToArray();
        }

        static string[] Cards(Guid roundID)
        {
            DS.ScorecardDataTable cards = new DS.ScorecardDataTable();
            Scorecard.GetScorecardsRoundID(roundID, cards);
            // Each card reads as "golferID courseID" and the list is sorted, so the checks do not
            // depend on row order.
            return cards.Cast<DS.ScorecardRow>().Select(c => c.GolferID + " " + c.CourseID).OrderBy(c => c).ToArray();
        }

        static string[] Texts(RoundsForm rounds)
        {
            return Get<ListView>(rounds, "_Scorecards").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }
    }
}
