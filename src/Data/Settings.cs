/*
 * Keeps the admin username and password in static fields, reads them from the Settings table of a
 * local SQL Server Compact database and writes them back, and builds a user-agent string from the
 * application identity and those credentials. Load is expected to run before Save: the Loaded flag
 * it sets tells Save whether rows already exist to update or must be inserted.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;

namespace SmartGolfScorecard.Data
{
    class Settings
    {
        public const string ApplicationID = "YOUR-APPLICATION-ID";
        public const string ApplicationName = "SmartGolfScorecard";
        public const string ApplicationVersion = "1.0.0";

        public static string GetUserAgent()
        {
            // The name and version are joined by a slash, then the ID, username and password
            // follow, each after a vertical bar, so the result always has four bar-separated parts
            // in that fixed order.
            string userAgent = ApplicationName + "/" + ApplicationVersion + "|" +
                ApplicationID + "|" +
                AdminUsername + "|" +
                AdminPassword;
            return (userAgent);
        }

        public static string AdminUsername = string.Empty;
        public static string AdminPassword = string.Empty;
        /// <summary>
        /// Becomes true only after Load finds rows with a username, or after a Save succeeds; Save
        /// reads it to choose between INSERT and UPDATE.
        /// </summary>
        public static bool Loaded = false;

        /// <summary>
        /// Copies the values of rows named AdminUsername and AdminPassword into the static fields
        /// and ignores other names; if a name appears twice, the row later in ID order wins.
        /// Returns true whenever the query ran, even with no rows, and false if any exception
        /// occurs, leaving the fields as they were.
        /// </summary>
        public static bool Load()
        {
            try
            {
                string cmdText = "SELECT * FROM Settings ORDER BY ID";
                DS.SettingsDataTable table = new DS.SettingsDataTable();
                using (SqlCeConnection cn = new SqlCeConnection(Connection.Current))
                {
                    cn.Open();
                    using (SqlCeCommand cmd = new SqlCeCommand(cmdText, cn))
                    {
                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd))
                        {
                            adapter.Fill(table);
                        }
                    }
                    // Closing here does not affect the loop below, because the adapter has already
                    // copied every row into the in-memory table.
                    cn.Close();
                    foreach (DS.SettingsRow row in table)
                    {
                        if (row.Name == "AdminUsername")
                        {
                            AdminUsername = row.Value;
                        }
                        if (row.Name == "AdminPassword")
                        {
                            AdminPassword = row.Value;
                        }
                    }
                }
                // An empty table, or one with no username value, leaves Loaded false, so the next
                // Save inserts rows instead of updating rows that are not there.
                if (AdminUsername != string.Empty && table.Rows.Count > 0)
                {
                    Loaded = true;
                }
                return true;
            }
            catch (Exception)
            {
            }
            return (false);
        }

        /// <summary>
        /// One command is reused for both rows: its text is UPDATE keyed on Name when settings are
        /// loaded and INSERT otherwise, and both parameters are refilled before each execution. The
        /// username row is always written; Loaded turns true only after both writes finish, and any
        /// exception makes the method return false.
        /// </summary>
        public static bool Save(bool SavePassword)
        {
            try
            {
                using (SqlCeConnection cn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("UPDATE Settings SET [Value]=@Value WHERE [Name]=@Name", cn))
                    {
                        if (Loaded == false)
                        {
                            cmd.CommandText = "INSERT INTO Settings ([Name],[Value]) VALUES (@Name,@Value)";
                        }
                        // Both parameters are declared as NVarChar of size 100.
                        cmd.Parameters.Add("@Value", SqlDbType.NVarChar, 100);
                        cmd.Parameters.Add("@Name", SqlDbType.NVarChar, 100);
                        cn.Open();
                        // The first save inserts the password row even when it is unchanged, so
                        // that later saves find a row to update.
                        if (SavePassword == true || Loaded == false)
                        {
                            cmd.Parameters["@Value"].Value = AdminPassword;
                            cmd.Parameters["@Name"].Value = "AdminPassword";
                            cmd.ExecuteNonQuery();
                        }
                        cmd.Parameters["@Value"].Value = AdminUsername;
                        cmd.Parameters["@Name"].Value = "AdminUsername";
                        cmd.ExecuteNonQuery();
                        cn.Close();
                        Loaded = true;
                    }
                }
                return (true);

            }
            catch (Exception)
            {
            }
            return (false);
        }
    }
}
