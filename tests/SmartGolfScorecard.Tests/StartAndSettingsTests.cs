/*
 * Drives the main window and the settings dialog as a user would, then checks the recorded message
 * texts, the stored settings and the Settings table. Dialog answers are queued before the action
 * that opens the dialogs, because they are used in queue order. Settings are cleared in memory and
 * then loaded again, so that what a test checks must have come from storage. One test moves the
 * database file aside to make a save fail, and restores it in a finally block so the later tests
 * still find it.
 */
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using SmartGolfScorecard.Data;
using Xunit;

namespace SmartGolfScorecard.Tests
{
    public class StartAndSettingsTests : TestBase
    {
        [Fact]
        public void Start_WithNoLogin_AsksForItInSettings_ThenShowsTheCounts()
        {
            // The first answer dismisses the missing-login message, and the second fills in the
            // settings form that opens after it, so this order has to stay.
            Dialogs.Enqueue(Answer(DialogResult.OK));
            Dialogs.Enqueue(form =>
            {
                Get<TextBox>(form, "_AdminUsername").Text = "demo";
                Get<TextBox>(form, "_AdminPassword").Text = "golf";
                Click(form, "_OK");
            });
            MainForm main = Show(new MainForm());

            // Only one message is expected, so the save raised no error.
            Assert.Equal(new[] { "GolfScorecard.ws login information is missing. Please enter it now." }, Messages);
            Assert.Equal("demo", Settings.AdminUsername);
            Assert.Equal(new[] { "0", "0", "0" }, new[] { Get<Label>(main, "_golfers").Text, Get<Label>(main, "_clubs").Text, Get<Label>(main, "_rounds").Text });
        }

        [Fact]
        public void Settings_StoreTheLogin_AndEncodeOnlyAnEditedPassword()
        {
            SettingsForm form = Show(new SettingsForm());
            Get<TextBox>(form, "_AdminUsername").Text = "demo";
            Get<TextBox>(form, "_AdminPassword").Text = "golf";
            Click(form, "_OK");
            Assert.True(form.IsDisposed);

            // A new start loads what was stored; a second OK updates it without encoding again.
            Settings.AdminUsername = Settings.AdminPassword = string.Empty;
            form = Show(new SettingsForm());
            Assert.Equal("demo", Get<TextBox>(form, "_AdminUsername").Text);
            // The box shows the stored encoded password, and only the username is edited, so OK
            // has to keep this text rather than encode it a second time.
            Assert.Equal(HelperClass.EncodePassword("golf"), Get<TextBox>(form, "_AdminPassword").Text);
            Assert.NotEqual("golf", Get<TextBox>(form, "_AdminPassword").Text);
            Get<TextBox>(form, "_AdminUsername").Text = "other";
            Click(form, "_OK");

            Settings.Load();
            Assert.Equal("other", Settings.AdminUsername);
            // This still equals a single encoding of "golf", which shows that no second encoding
            // happened.
            Assert.Equal(HelperClass.EncodePassword("golf"), Settings.AdminPassword);
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(ID) FROM Settings", conn))
            {
                conn.Open();
                // Exactly two rows after two saves means the second OK updated the rows instead of
                // adding new ones.
                Assert.Equal(2, System.Convert.ToInt32(cmd.ExecuteScalar()));
            }
            Assert.Empty(Messages);
        }

        [Fact]
        public void Settings_APasswordLeftBlankAtFirst_IsStoredWhenEnteredLater()
        {
            SettingsForm form = Show(new SettingsForm());
            Get<TextBox>(form, "_AdminUsername").Text = "demo";
            // This first save leaves the password blank.
            Click(form, "_OK");
            form = Show(new SettingsForm());
            Get<TextBox>(form, "_AdminPassword").Text = "golf";
            Click(form, "_OK");

            Settings.AdminUsername = Settings.AdminPassword = string.Empty;
            Settings.Load();
            Assert.Equal(HelperClass.EncodePassword("golf"), Settings.AdminPassword);
            Assert.Empty(Messages);
        }

        [Fact]
        public void Settings_AFailedSave_ShowsItsMessage_AndKeepsTheFormOpen()
        {
            // CodeBase is a URI, and LocalPath turns it into a file path so the database can be
            // found beside the assembly.
            string file = new System.Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            file = Path.Combine(Path.GetDirectoryName(file), "Data", "SGS.sdf");
            SettingsForm form = Show(new SettingsForm());
            Get<TextBox>(form, "_AdminUsername").Text = "demo";
            File.Move(file, file + ".away");
            try
            {
                Click(form, "_OK");
            }
            finally
            {
                // The finally block puts the file back even if the click throws.
                File.Move(file + ".away", file);
            }
            Assert.Equal(new[] { "Error occurred - Username/Password may not have been updated." }, Messages);
            // After a failed save the form stays open, so the user can try again or cancel.
            Assert.True(form.Visible);

            Click(form, "_Cancel");
            Assert.True(form.IsDisposed);
            Settings.Load();
            // Nothing was saved, so Load leaves Loaded false.
            Assert.False(Settings.Loaded);
        }

        [Fact]
        public void Exit_AsksFirst_AndEndsOnlyOnYes()
        {
            // Logging in first stops the main form from asking for settings.
            Login("golf");
            MainForm main = Show(new MainForm());
            Dialogs.Enqueue(Answer(DialogResult.No));
            Click(main, "_exitMenuItem");
            Assert.False(main.IsDisposed);

            Dialogs.Enqueue(Answer(DialogResult.Yes));
            Click(main, "_exitMenuItem");
            Assert.True(main.IsDisposed);
            Assert.Equal(new[] { "Are you sure you want to exit?", "Are you sure you want to exit?" }, Messages);
        }

        [Fact]
        public void DesignerUtil_AnswersFromTheCoreLibrarysPublicKeyToken()
        {
            // This runtime's core library carries the desktop token b77a5c561934e089, not the
            // Compact Framework's 969db8053d3322ac.
            Assert.EndsWith("b77a5c561934e089", typeof(int).Assembly.FullName);
            // The desktop token above makes this answer design time.
            Assert.True(ObteRix.DesignerUtil.IsDesignTime());
            Assert.False(ObteRix.DesignerUtil.IsRunTime());
        }
    }
}
