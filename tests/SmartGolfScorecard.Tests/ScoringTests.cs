/*
 * UI and data tests of play: entering holes in the active-round screen, the hole rows that
 * activation creates for each round type, and the front, back and total columns of the main
 * screen's summary. Each test logs in as "golf" and stores the same golfers, clubs, courses and
 * holes first. The holes seen here follow par 3 + h % 3 and distance 300 + h. So hole 1 is par 4
 * at 301, hole 2 is par 5 at 302, and hole 9 is par 3 at 309.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartGolfScorecard.Data;
using Xunit;

namespace SmartGolfScorecard.Tests
{
    public class ScoringTests : TestBase
    {
        public ScoringTests()
        {
            Login("golf");
            SaveGolfersAndClubs();
        }

        [Fact]
        public void ActiveRound_SavesEachHole_ShowsPlusMinus_AndWalksGolferThenHole()
        {
            // Golfer 1 plays the 18-hole course 11 and golfer 2 plays the 9-hole course 12, in one
            // round of type All.
            Guid round = SaveRound("All", new DateTime(2009, 5, 1), 1, 11, 2, 12);
            MainForm main = Show(new MainForm());
            RoundsForm rounds = Show(new RoundsForm());
            Get<ListView>(rounds, "_Scorecards").Items[0].Selected = true;
            // The round is activated from the rounds screen, which is closed before the main
            // screen opens the active round.
            Click(rounds, "_activateMenuItem");
            rounds.Close();

            string[] seen = null;
            Dialogs.Enqueue(form =>
            {
                ComboBox golfer = Get<ComboBox>(form, "_golfer"), hole = Get<ComboBox>(form, "_hole"), score = Get<ComboBox>(form, "_score");
                // The golfer combo holds ScorecardRow items, so Archer's card is found by GolferID
                // rather than by its text.
                golfer.SelectedIndex = golfer.Items.Cast<DS.ScorecardRow>().ToList().FindIndex(c => c.GolferID == 1);
                // state reads the golfer, hole, par, distance and running score against par. The
                // first reading is "Archer, Ann 1 par 4 301 E".
                Func<string> state = () => golfer.Text + " " + hole.Text + " par " + Get<Label>(form, "_par").Text + " " + Get<Label>(form, "_distance").Text + " " + Get<Label>(form, "_plusMinus").Text;
                string first = state();
                score.SelectedIndex = 5;                    // a 6 on the par-4 first hole
                Get<CheckBox>(form, "_fairway").CheckState = CheckState.Checked;
                Get<ComboBox>(form, "_putts").SelectedIndex = 3;
                // Save keeps the same golfer and hole, so the next reading shows +2, in red, for
                // the 6.
                Click(form, "_saveMenuItem");
                string stay = state();
                Color stayColor = Get<Label>(form, "_plusMinus").ForeColor;
                score.SelectedIndex = 2;                    // a 3 instead: -1
                // Save & Next stores the 3 over the 6 and moves to the next golfer on the same
                // hole: Baker, at E.
                Click(form, "_saveNextMenuItem");
                string next = state();
                score.SelectedIndex = 3;
                // Baker's 4 on par 4 is stored. No golfer is left on hole 1, so the screen moves
                // to Archer on hole 2. The -1 shown in green is her total from the 3 on hole 1,
                // not a score for hole 2.
                Click(form, "_saveNextMenuItem");
                string walked = state(), walkedColor = Get<Label>(form, "_plusMinus").ForeColor.Name;
                try
                {
                    // From hole 13 of the 18-hole course to the golfer on the 9-hole one.
                    hole.SelectedIndex = 12;
                    // Baker's card has only nine holes, so instead of hole 13 the screen shows his
                    // hole 9. His E comes from his 4 on hole 1.
                    golfer.SelectedIndex = 1 - golfer.SelectedIndex;
                    seen = new[] { first, stay, stayColor.Name, next, walked, walkedColor, state() };
                }
                finally
                {
                    // Closing in finally ends the modal screen, and with it the Click below, even
                    // when a reading throws.
                    form.Close();
                }
            });
            Click(main, "_activeRoundMenuItem");

            Assert.Equal(new[] {
                "Archer, Ann 1 par 4 301 E", "Archer, Ann 1 par 4 301 +2", "Red",
                "Baker, Ben 1 par 4 301 E", "Archer, Ann 2 par 5 302 -1", "Green", "Baker, Ben 9 par 3 309 E" }, seen);
            DS.ScorecardDataTable cards = new DS.ScorecardDataTable();
            DS.ScorecardDetailDataTable details = new DS.ScorecardDetailDataTable();
            Scorecard.GetActiveScorecards(cards, details);
            DS.ScorecardDetailRow archer = details.Cast<DS.ScorecardDetailRow>().Single(d => d.Hole == 1 && cards.FindByID(d.ScorecardID).GolferID == 1);
            // Archer's hole 1 holds the later 3, the checked fairway as 1, and SelectedIndex 3 of
            // _putts as 2 putts.
            Assert.Equal(new[] { 3, 1, 2 }, new[] { archer.Score, archer.DrivingAccuracy, archer.Putts }.Select(v => (int)v));
            // Only the two saved holes have a score; any other hole rows have a null Score.
            Assert.Equal(2, details.Cast<DS.ScorecardDetailRow>().Count(d => !d.IsScoreNull()));
            Assert.Empty(Messages);
        }

        [Fact]
        public void ActiveRound_CreatesTheHoleRowsOfTheRoundsType()
        {
            // Each tuple holds the type, course, first hole and hole count. All on the 18-hole
            // course 11 gives holes 1-18, All on the 9-hole course 12 gives 1-9, Front gives 1-9,
            // and Back gives 10-18.
            foreach (var played in new[] { Tuple.Create("All", 11, 1, 18), Tuple.Create("All", 12, 1, 9), Tuple.Create("Front", 11, 1, 9), Tuple.Create("Back", 11, 10, 9) })
            {
                Guid round = SaveRound(played.Item1, new DateTime(2009, 5, 1), 1, played.Item2);
                Scorecard.ActivateRound(round);
                DS.ScorecardDataTable cards = new DS.ScorecardDataTable();
                DS.ScorecardDetailDataTable details = new DS.ScorecardDetailDataTable();
                // A new round is activated on each pass. The check needs GetActiveScorecards to
                // return only that round's holes, although earlier rounds remain.
                Assert.True(Scorecard.GetActiveScorecards(cards, details));
                Assert.Equal(Enumerable.Range(played.Item3, played.Item4), details.Cast<DS.ScorecardDetailRow>().Select(d => (int)d.Hole).OrderBy(h => h));
            }
        }

        [Fact]
        public void ActiveRound_WithNoActiveRound_ShowsTheMessageAndCloses()
        {
            MainForm main = Show(new MainForm());
            Click(main, "_activeRoundMenuItem");
            Assert.Equal(new[] { "No active rounds found. Please activate a round and try again." }, Messages);
        }

        [Fact]
        public void Summary_ShowsFrontBackAndTotalOfCompleteCards_AndIncompleteOnesInRed()
        {
            Guid round = SaveRound("All", new DateTime(2009, 5, 1), 1, 11, 2, 12);
            // Every hole is scored except hole 9 for golfer 2, so only Archer's card is complete.
            ScoreRound(round, (golfer, hole) => golfer == 1 || hole != 9);
            MainForm main = Show(new MainForm());

            ListViewItem[] lines = Get<ListView>(main, "_summaryListView").Items.Cast<ListViewItem>().OrderBy(i => i.Text).ToArray();
            // Archer's line holds name and course, front 45, back 45 and total 90. Baker's
            // incomplete card leaves all three score columns empty.
            Assert.Equal(new[] { "Archer, Ann / White", "45", "45", "90" }, lines[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
            Assert.Equal(new[] { "Baker, Ben / Gold", "", "", "" }, lines[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));
            Assert.Equal(Color.Red, lines[1].BackColor);
            Assert.NotEqual(Color.Red, lines[0].BackColor);
        }
    }
}
