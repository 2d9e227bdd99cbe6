using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartGolfScorecard.Data;
using Service = SmartGolfScorecard.GolfScorecardService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartGolfScorecard.Tests
{
    /// <summary>
    /// Each test starts on an empty database with no login stored. Modal windows are answered by
    /// the handlers queued in Dialogs, in the order they open; a message box with none queued is
    /// answered OK, and any other window with none queued is closed and noted as unexpected.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly Queue<Action<Form>> Dialogs = new Queue<Action<Form>>();
        protected readonly List<string> Messages = new List<string>();
        readonly HashSet<Form> handled = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        protected TestBase()
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                foreach (string table in new[] { "Settings", "Golfer", "Club", "Course", "CourseHole", "Round", "Scorecard", "ScorecardDetail" })
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM " + table, conn)) cmd.ExecuteNonQuery();
                }
            }
            Settings.AdminUsername = Settings.AdminPassword = string.Empty;
            Settings.Loaded = false;
            timer.Interval = 50;
            timer.Tick += delegate { AnswerDialog(); };
            timer.Start();
        }

        void AnswerDialog()
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (form == null) return;
            handled.Add(form);
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null) Messages.Add((string)text.GetValue(form));
            Action<Form> handler;
            if (Dialogs.Count > 0) handler = Dialogs.Dequeue();
            else if (text != null) handler = Answer(DialogResult.OK);
            else { Messages.Add("unexpected " + form.GetType().Name); handler = f => f.Close(); }
            // Run from the window's own queue, not inside this tick: a handler that opens another
            // dialog needs the timer to answer that one too.
            form.BeginInvoke(handler, form);
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
        }

        protected static Action<Form> Answer(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>A control or menu item of a form, by its field name.</summary>
        protected static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Clicks a menu item, button or image of a form as a user does.</summary>
        protected static void Click(object form, string name)
        {
            object item = Get<object>(form, name);
            if (item is MenuItem) ((MenuItem)item).PerformClick();
            else if (item is Button) ((Button)item).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        protected static string[] Texts(ListControl list)
        {
            return ((System.Collections.IEnumerable)list.GetType().GetProperty("Items").GetValue(list)).Cast<object>().Select(list.GetItemText).ToArray();
        }

        protected static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static void Login(string password)
        {
            Settings.AdminUsername = "demo";
            Settings.AdminPassword = HelperClass.EncodePassword(password);
            Settings.Save(true);
        }

        /// <summary>
        /// Two golfers; club 1 with an 18-hole course 11 and a 9-hole course 12, club 2 with a
        /// 9-hole course 21. Hole h has par 3 + h % 3; its ID is the course's ID * 100 + h.
        /// </summary>
        protected static void SaveGolfersAndClubs()
        {
            Golfer.SaveFromService(new[] {
                new Service.Golfer { ID = 1, FirstName = "Ann", LastName = "Archer" },
                new Service.Golfer { ID = 2, FirstName = "Ben", LastName = "Baker" } });
            Service.Course[] courses = {
                new Service.Course { ID = 11, ClubID = 1, Name = "White", Holes = 18, Slope = 120, Rating = 70.5 },
                new Service.Course { ID = 12, ClubID = 1, Name = "Gold", Holes = 9, Slope = 110, Rating = 34.5 },
                new Service.Course { ID = 21, ClubID = 2, Name = "Red", Holes = 9, Slope = 115, Rating = 35 } };
            Club.SaveClubsData(new Service.ClubsData {
                Clubs = new[] { new Service.Club { ID = 1, Name = "Alpha" }, new Service.Club { ID = 2, Name = "Beta" } },
                Courses = courses,
                CourseHoles = courses.SelectMany(c => Enumerable.Range(1, c.Holes).Select(h => new Service.CourseHole {
                    ID = c.ID * 100 + h, CourseID = c.ID, Hole = h, Par = 3 + h % 3, Distance = 300 + h, Handicap = h })).ToArray() });
        }

        /// <summary>Saves a round of club 1 with one scorecard for each (golfer, course) pair.</summary>
        protected static Guid SaveRound(string type, DateTime date, params int[] golferCourse)
        {
            DS.RoundDataTable rounds = new DS.RoundDataTable();
            DS.ScorecardDataTable scorecards = new DS.ScorecardDataTable();
            DS.RoundRow round = rounds.AddRoundRow(Guid.NewGuid(), date, 1, null, false, type, false);
            for (int i = 0; i < golferCourse.Length; i += 2)
            {
                scorecards.AddScorecardRow(Guid.NewGuid(), round.ID, golferCourse[i], golferCourse[i + 1], null, null, false);
            }
            Assert.True(Scorecard.SaveScorecard(rounds, scorecards));
            return round.ID;
        }

        /// <summary>
        /// Activates the round and scores its holes as the scoring screen stores them: hole h gets
        /// 4 + h % 3, one over par; the holes that scored(golfer ID, hole) leaves out stay blank.
        /// </summary>
        protected static void ScoreRound(Guid roundID, Func<int, int, bool> scored)
        {
            Scorecard.ActivateRound(roundID);
            DS.ScorecardDataTable cards = new DS.ScorecardDataTable();
            DS.ScorecardDetailDataTable details = new DS.ScorecardDetailDataTable();
            Scorecard.GetActiveScorecards(cards, details);
            foreach (DS.ScorecardDetailRow row in details.Cast<DS.ScorecardDetailRow>().Where(r => scored(cards.FindByID(r.ScorecardID).GolferID, r.Hole)))
            {
                row.Score = (short)(4 + row.Hole % 3);
                row.DrivingDistance = 200;
                row.DrivingAccuracy = row.GIR = row.UpDown = row.SandSave = 1;
                row.Putts = 2;
                Assert.True(Scorecard.UpdateScorecardDetail(row));
            }
        }
    }

    /// <summary>The stand-in web service, started once on the address the program calls.</summary>
    public static class StandIn
    {
        static Process process;
        public static readonly List<string> Posted = new List<string>();

        public static void Start()
        {
            if (process != null) return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "GolfScorecardService.exe") + "\" " + new Service.BasicHttpBinding_IGolfScorecardService().Url)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = dir
            });
            AppDomain.CurrentDomain.DomainUnload += delegate { process.Kill(); };
            process.OutputDataReceived += (sender, e) => { lock (Posted) if (e.Data != null) Posted.Add(e.Data); };
            process.BeginOutputReadLine();
            Assert.StartsWith("GolfScorecard stand-in listening", WaitForPosted(1)[0]);
            Posted.Clear();
        }

        /// <summary>The lines the service printed for posted scorecards, once count are in.</summary>
        public static string[] WaitForPosted(int count)
        {
            for (int i = 0; i < 50 && Posted.Count < count; i++) Thread.Sleep(100);
            lock (Posted) return Posted.ToArray();
        }
    }
}
