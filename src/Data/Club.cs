/*
 * Stores and reads the club, course and hole data in the local SQL Server Compact tables Club,
 * Course and CourseHole. Every method opens its own connection from Connection.Current and
 * disposes it, so calls share no state and can run in any order. SaveClubsData replaces all three
 * tables with the rows of a ClubsData object from the service. The DeleteAll methods each clear
 * one table and report failure as false, while the counts and Get methods let database exceptions
 * reach the caller. The Get methods fill a table the caller passes in, either whole or filtered by
 * a parent ID.
 */
using System.Data;
using System.Data.SqlServerCe;

namespace SmartGolfScorecard.Data
{
    internal class Club
    {
        /// <summary>
        /// Counts Club rows with ExecuteScalar: COUNT(ID) skips rows whose ID is NULL and gives 0
        /// for an empty table. A database error is thrown to the caller, so the -1 start value is
        /// replaced on every normal return.
        /// </summary>
        public static int GetClubCount()
        {
            int result = -1;
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                string sql = "SELECT COUNT(ID) FROM Club";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    result = System.Convert.ToInt32(cmd.ExecuteScalar());
                }
                conn.Close();
            }
            return result;
        }

        public static bool SaveClubsData(SmartGolfScorecard.GolfScorecardService.ClubsData clubsData)
        {
            try
            {
                // The deletes and all inserts run in one transaction on one open connection. An
                // exception part-way returns false before the commit, so the previous clubs,
                // courses and holes stay.
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    conn.Open();
                    SqlCeTransaction transaction = conn.BeginTransaction();
                    // Clearing all three tables first makes the service data replace the stored
                    // set rather than add to it. One command runs each DELETE in turn by swapping
                    // CommandText, and it keeps its Transaction setting across the swaps.
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM Club", conn))
                    {
                        // Each command on this connection is given the transaction, so its work is
                        // held back with the rest until Commit.
                        cmd.Transaction = transaction;
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "DELETE FROM Course";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "DELETE FROM CourseHole";
                        cmd.ExecuteNonQuery();
                    }

                    // Clubs-club table
                    using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Club (ID, Name) VALUES (@ID, @Name)", conn))
                    {
                        // Parameters are declared once with their types and only their values
                        // change per row, so one command object serves every insert.
                        cmd.Parameters.Add("@ID", SqlDbType.Int);
                        cmd.Parameters.Add("@Name", SqlDbType.NVarChar, 100);
                        cmd.Transaction = transaction;
                        // If clubsData.Clubs is null, foreach throws, the catch returns false and
                        // nothing is committed. An empty array inserts no clubs but still commits
                        // the deletes, leaving the table empty.
                        foreach (SmartGolfScorecard.GolfScorecardService.Club row in clubsData.Clubs)
                        {
                            cmd.Parameters["@ID"].Value = row.ID;
                            cmd.Parameters["@Name"].Value = row.Name;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Courses-course table
                    using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Course (ID, ClubID, Name, Holes, Slope, Rating) VALUES (@ID, @ClubID, @Name, @Holes, @Slope, @Rating)", conn))
                    {
                        cmd.Parameters.Add("@ID", SqlDbType.Int);
                        cmd.Parameters.Add("@ClubID", SqlDbType.Int);
                        cmd.Parameters.Add("@Name", SqlDbType.NVarChar, 100);
                        cmd.Parameters.Add("@Holes", SqlDbType.Int);
                        cmd.Parameters.Add("@Slope", SqlDbType.Int);
                        cmd.Parameters.Add("@Rating", SqlDbType.Float);
                        cmd.Transaction = transaction;
                        foreach (SmartGolfScorecard.GolfScorecardService.Course row in clubsData.Courses)
                        {
                            // A blank or whitespace-only name is replaced by a label built from
                            // the course's numbers: ID 12, Slope 113 and Rating 71.2 give "12
                            // Slope: 113 Rating: 71.2". The label is written back into the
                            // passed-in row, so the caller's object changes too. A null Name makes
                            // Trim throw, and the whole save returns false.
                            if (row.Name.Trim() == string.Empty)
                            {
                                row.Name = row.ID.ToString() + " Slope: " + row.Slope.ToString() + " Rating: " + row.Rating.ToString();
                            }
                            cmd.Parameters["@ID"].Value = row.ID;
                            cmd.Parameters["@ClubID"].Value = row.ClubID;
                            cmd.Parameters["@Name"].Value = row.Name;
                            cmd.Parameters["@Holes"].Value = row.Holes;
                            cmd.Parameters["@Slope"].Value = row.Slope;
                            cmd.Parameters["@Rating"].Value = row.Rating;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // CourseHoles-courseHole table
                    using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO CourseHole (ID, Hole, Par, Distance, Handicap, CourseID) VALUES (@ID, @Hole, @Par, @Distance, @Handicap, @CourseID)", conn))
                    {
                        cmd.Parameters.Add("@ID", SqlDbType.Int);
                        // Parameters are matched to the SQL by name, so declaring @CourseID before
                        // @Hole here does not change which column gets which value.
                        cmd.Parameters.Add("@CourseID", SqlDbType.Int);
                        cmd.Parameters.Add("@Hole", SqlDbType.Int);
                        cmd.Parameters.Add("@Par", SqlDbType.Int);
                        cmd.Parameters.Add("@Distance", SqlDbType.Int);
                        cmd.Parameters.Add("@Handicap", SqlDbType.Int);
                        cmd.Transaction = transaction;
                        foreach (SmartGolfScorecard.GolfScorecardService.CourseHole row in clubsData.CourseHoles)
                        {
                            cmd.Parameters["@ID"].Value = row.ID;
                            cmd.Parameters["@CourseID"].Value = row.CourseID;
                            cmd.Parameters["@Hole"].Value = row.Hole;
                            cmd.Parameters["@Par"].Value = row.Par;
                            cmd.Parameters["@Distance"].Value = row.Distance;
                            cmd.Parameters["@Handicap"].Value = row.Handicap;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Commit is reached only after all three loops have finished, so the return
                    // true below always follows a completed save.
                    transaction.Commit();
                    conn.Close();
                }

                return true;
            }
            catch (System.Exception)
            {
            }
            // Every exception from opening, deleting or inserting ends up here as false. The
            // exception itself is dropped, so callers cannot tell which step failed.
            return false;
        }

        /// <summary>
        /// Clears only the Club table, on its own connection and without a transaction, and returns
        /// false on any exception. Courses and holes stay, so clearing everything takes the other
        /// two DeleteAll methods as well, each committing separately.
        /// </summary>
        public static bool DeleteAllClubs()
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM Club", conn))
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Follows the same pattern for the Course table. Holes of the deleted courses stay until
        /// DeleteAllCourseHoles runs.
        /// </summary>
        public static bool DeleteAllCourses()
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM Course", conn))
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        public static bool DeleteAllCourseHoles()
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM CourseHole", conn))
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Fills the caller's table with every club sorted by name. Fill does not clear the table
        /// first, so rows already in it stay, and errors are not caught here.
        /// </summary>
        public static void GetClubs(DS.ClubDataTable table)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                string sql = "SELECT * FROM Club ORDER BY Name";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                    {
                        da.Fill(table);
                    }
                }
                conn.Close();
            }
        }

        public static void GetCourses(DS.CourseDataTable table)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                string sql = "SELECT * FROM Course ORDER BY Name";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                    {
                        da.Fill(table);
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Reads only courses whose ClubID equals clubID, sorted by name. A clubID with no matching
        /// course adds no rows and throws no error.
        /// </summary>
        public static void GetCoursesByClubID(DS.CourseDataTable table, int clubID)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                string sql = "SELECT * FROM Course WHERE ClubID=@ClubID ORDER BY Name";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@ClubID", clubID);
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                    {
                        da.Fill(table);
                    }
                }
                conn.Close();
            }
        }

        public static void GetCourseHoles(DS.CourseHoleDataTable table)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                // The query has no ORDER BY, so it sets no row order. Sort by the Hole column
                // afterwards if play order matters.
                string sql = "SELECT * FROM CourseHole";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                    {
                        da.Fill(table);
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Reads the holes of one course by CourseID, also without ordering. A courseID with no
        /// holes adds nothing to the table.
        /// </summary>
        public static void GetCourseHolesByCourseID(DS.CourseHoleDataTable table, int courseID)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                string sql = "SELECT * FROM CourseHole WHERE CourseID=@CourseID";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("@CourseID", courseID);
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(cmd))
                    {
                        da.Fill(table);
                    }
                }
                conn.Close();
            }
        }

    }
}
