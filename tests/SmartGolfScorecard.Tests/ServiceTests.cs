/*
 * Tests of the main screen's download and upload jobs, and of the Golfers screen, against the
 * service that StandIn.Start runs before every test. Login sets the credentials sent with each
 * call: "golf" is accepted and "wrong" is refused. After each job, the tests read back the local
 * golfer, club, course and round tables, the counts on the main screen, and the message boxes
 * collected in Messages.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartGolfScorecard.Data;
using Xunit;

namespace SmartGolfScorecard.Tests
{
    /// <summary>The jobs that talk to the web service, here its stand-in.</summary>
    public class ServiceTests : TestBase
    {
        public ServiceTests()
        {
            StandIn.Start();
        }

        [Fact]
        public void DownloadGolfers_ReplacesTheLocalGolfersWithTheAccountsFriends()
        {
            Login("golf");
            SaveGolfersAndClubs();
            MainForm main = Show(new MainForm());
            // Two golfers are stored locally; the download replaces them with the account's three
            // friends.
            Assert.Equal("2", Get<Label>(main, "_golfers").Text);

            Click(main, "_downloadGolfers");

            Assert.Equal("3", Get<Label>(main, "_golfers").Text);
            Assert.Empty(Messages);
        }

        [Fact]
        public void GolfersScreen_GetGolfers_ListsThemAsLastFirst()
        {
            Login("golf");
            // A golfer stored locally that the service no longer returns.
            Golfer.SaveFromService(new[] { new GolfScorecardService.Golfer { ID = 99, FirstName = "Xtra", LastName = "Person" } });
            GolferForm form = Show(new GolferForm());
            Assert.Equal(new[] { "Person, Xtra" }, Texts(Get<ListBox>(form, "_GroupGolfers")));

            Click(form, "_GetGolfersMenuItem");

            // Get Golfers drops "Person, Xtra", whom the service does not return, and lists the
            // three friends as Last, First.
            Assert.Equal(new[] { "Archer, Ann", "Baker, Ben", "Carter, Cleo" }, Texts(Get<ListBox>(form, "_GroupGolfers")));
        }

        [Fact]
        public void DownloadClubs_ReplacesClubsCoursesAndHoles_NamingABlankCourse()
        {
            Login("golf");
            SaveGolfersAndClubs();
            MainForm main = Show(new MainForm());

            Click(main, "_downloadClubs");

            Assert.Equal("2", Get<Label>(main, "_clubs").Text);
            DS.CourseDataTable courses = new DS.CourseDataTable();
            Club.GetCourses(courses);
            // A course sent with a blank name is saved as "101 Slope: 113 Rating: 35.5", next to
            // Blue and Red.
            Assert.Equal(new[] { "101 Slope: 113 Rating: 35.5", "Blue", "Red" }, courses.Cast<DS.CourseRow>().Select(c => c.Name).OrderBy(n => n));
            DS.CourseHoleDataTable holes = new DS.CourseHoleDataTable();
            Club.GetCourseHoles(holes);
            // The downloaded courses bring 36 holes in all.
            Assert.Equal(36, holes.Count);
            Assert.Empty(Messages);

            // A save that fails part-way, here on a course with no name, keeps what was there.
            Assert.False(Club.SaveClubsData(new GolfScorecardService.ClubsData {
                Clubs = new[] { new GolfScorecardService.Club { ID = 7, Name = "Cedar" } },
                Courses = new[] { new GolfScorecardService.Course { ID = 70, ClubID = 7 } },
                CourseHoles = new GolfScorecardService.CourseHole[0] }));
            // Club 7, sent in the same failed call, is not kept. So the count stays 2, and the
            // three earlier courses remain.
            Assert.Equal(2, Club.GetClubCount());
            courses.Clear();
            Club.GetCourses(courses);
            Assert.Equal(3, courses.Count);
        }

        [Fact]
        public void AWrongLogin_EndsEachCallInItsMessage_AndChangesNothing()
        {
            Login("wrong");
            SaveGolfersAndClubs();
            Guid round = SaveRound("Front", new DateTime(2009, 3, 1), 1, 12);
            ScoreRound(round, (golfer, hole) => true);
            MainForm main = Show(new MainForm());

            Click(main, "_downloadGolfers");
            Click(main, "_downloadClubs");
            Click(main, "_uploadRounds");

            // For a wrong login, the service answers the two downloads with null, which ends them
            // in these messages, and answers the upload with a fault.
            Assert.StartsWith("Could not retrieve Golfer data.", Messages[0]);
            Assert.StartsWith("Could not retrieve Clubs data.", Messages[1]);
            // The stand-in's SOAP fault reaches the user as the exception's text.
            Assert.StartsWith("System.Web.Services.Protocols.Soap", Messages[2]);
            Assert.Equal(3, Messages.Count);
            // Both counts are unchanged, and the scored round is still waiting for upload.
            Assert.Equal(new[] { "2", "2" }, new[] { Get<Label>(main, "_golfers").Text, Get<Label>(main, "_clubs").Text });
            DS.RoundDataTable rounds = new DS.RoundDataTable();
            Scorecard.GetRoundsForUpload(rounds);
            Assert.Equal(1, rounds.Count);

            // The Golfers screen saves the service's empty answer; the local golfers stay.
            Click(Show(new GolferForm()), "_GetGolfersMenuItem");
            Assert.Equal(2, Golfer.GetGolferCount());
        }

        [Fact]
        public void AnUnreachableService_EndsEachDownloadInItsMessage_AndRestoresTheScreen()
        {
            Login("golf");
            SaveGolfersAndClubs();
            MainForm main = Show(new MainForm());
            // ConfiguredUrl is static and copied by each new proxy. Swapping it by reflection
            // sends both downloads to port 1, where nothing answers. The finally block puts the
            // configured address back for later tests.
            FieldInfo url = typeof(GolfScorecardService.BasicHttpBinding_IGolfScorecardService).GetField("ConfiguredUrl", BindingFlags.NonPublic | BindingFlags.Static);
            object configured = url.GetValue(null);
            url.SetValue(null, "http://127.0.0.1:1/always-here");
            try
            {
                Click(main, "_downloadGolfers");
                Click(main, "_downloadClubs");
            }
            finally
            {
                url.SetValue(null, configured);
            }

            // Each failed download shows the WebException's text, and no other message appears.
            Assert.Equal(2, Messages.Count(m => m.StartsWith("System.Net.WebException")));
            Assert.Equal(2, Messages.Count);
            // After the failures, the status panel is hidden and the summary list is shown again.
            Assert.False(Get<Panel>(main, "_statusPanel").Visible);
            Assert.True(Get<ListView>(main, "_summaryListView").Visible);
            Assert.Equal(new[] { "2", "2" }, new[] { Get<Label>(main, "_golfers").Text, Get<Label>(main, "_clubs").Text });
        }

        [Fact]
        public void UploadRounds_PostsEachCompleteRoundCardByCard_AndMarksItUploaded()
        {
            Login("golf");
            SaveGolfersAndClubs();
            // The incomplete round comes first; it must neither go nor hold back the others.
            Guid incomplete = SaveRound("Front", new DateTime(2009, 3, 1), 2, 12);
            // Hole 5 is left blank, so this round stays incomplete.
            ScoreRound(incomplete, (golfer, hole) => hole != 5);
            Guid front = SaveRound("Front", new DateTime(2009, 3, 8), 1, 11, 2, 12);
            ScoreRound(front, (golfer, hole) => true);
            Guid all = SaveRound("All", new DateTime(2009, 3, 15), 1, 11);
            ScoreRound(all, (golfer, hole) => true);
            // WaitForPosted waits for at least the given number of posted lines and returns them
            // all. Earlier tests may have posted too, so only the lines after before are checked.
            int before = StandIn.WaitForPosted(0).Length;
            MainForm main = Show(new MainForm());

            Click(main, "_uploadRounds");

            // Two complete rounds go up: the Front round as two cards and the All round as one,
            // three posts in all.
            Assert.StartsWith("You have uploaded 2 round(s).", Messages.Single());
            string[] posted = StandIn.WaitForPosted(before + 3).Skip(before).ToArray();
            Assert.Equal(3, posted.Length);
            // Each posted line names the player, course, type, date, hole count and total strokes:
            // 45 over 9 holes, 90 over 18.
            Assert.Single(posted, p => p.Contains("player 1, course 11, Front, " + new DateTime(2009, 3, 8) + ", holes 9, strokes 45"));
            Assert.Single(posted, p => p.Contains("player 2, course 12, Front, " + new DateTime(2009, 3, 8) + ", holes 9, strokes 45"));
            Assert.Single(posted, p => p.Contains("player 1, course 11, All, " + new DateTime(2009, 3, 15) + ", holes 18, strokes 90"));
            DS.RoundDataTable rounds = new DS.RoundDataTable();
            Scorecard.GetRoundsForUpload(rounds);
            // The uploaded rounds are marked, leaving only the incomplete one for the next upload.
            Assert.Equal(new[] { incomplete }, rounds.Cast<DS.RoundRow>().Select(r => r.ID));
        }
    }
}
