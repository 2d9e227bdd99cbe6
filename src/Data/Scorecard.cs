/*
 * Reads and writes rounds, their scorecards and the per-hole scorecard detail rows in the local
 * SQL Server Compact database, filling typed tables that the caller supplies. Database methods
 * each create their own connection from Connection.Current rather than sharing one, so helper
 * calls made inside another method use separate connections and nothing runs in a transaction.
 * Deletes go child-first: detail rows by scorecard, then scorecards by round, then the round.
 * Selected marks the active round; GetActiveScorecards loads that round's scorecards and, through
 * PrepareActiveRoundsScorecard, creates and inserts empty per-hole rows for any scorecard that has
 * none yet. Methods wrapped in try/catch swallow any exception and return false, so callers see
 * failure only through that result.
 */
using System;
using System.Linq;
using System.Data.SqlServerCe;
using System.Data;

namespace SmartGolfScorecard.Data
{
    /// <summary>
    /// Static-only data access class that holds no state, so callers pass in the typed tables to
    /// fill or read.
    /// </summary>
    class Scorecard
    {
        /// <summary>
        /// Returns the number of Round rows. There is no catch here, so an error opening the
        /// database or running the query reaches the caller.
        /// </summary>
        public static int GetRoundCount()
        {
            int count = -1;
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();

                string query = "SELECT COUNT(ID) FROM Round";

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    // COUNT always yields exactly one row, so ExecuteScalar returns a value, and
                    // Convert.ToInt32 unboxes it to an int.
                    count = Convert.ToInt32(command.ExecuteScalar());
                }
                
                conn.Close();
            }
            return count;
        }
        /// <summary>
        /// Fills roundTable with every round. The LEFT JOIN keeps rounds whose ClubID has no
        /// matching Club row, leaving ClubName null for them. Fill does not clear roundTable first,
        /// so pass an empty table to get just these rows.
        /// </summary>
        public static void GetRounds(DS.RoundDataTable roundTable)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();

                string query = "SELECT Round.ID, Round.Date, Round.ClubID, Club.Name AS ClubName, Round.Selected, Round.Type, Round.Uploaded"
                         + " FROM Round LEFT JOIN Club ON Round.ClubID=Club.ID";

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                    {
                        adapter.Fill(roundTable);
                    }
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Same columns and join as GetRounds, limited to rounds whose Uploaded bit is 0, that is,
        /// rounds not yet marked by SetRoundUploadedValue(id, true).
        /// </summary>
        public static void GetRoundsForUpload(DS.RoundDataTable roundTable)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();

                string query = "SELECT Round.ID, Round.Date, Round.ClubID, Club.Name AS ClubName, Round.Selected, Round.Type, Round.Uploaded"
                         + " FROM Round LEFT JOIN Club ON Round.ClubID=Club.ID WHERE Round.Uploaded=0";

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                    {
                        adapter.Fill(roundTable);
                    }
                }

                conn.Close();
            }
        }
        /// <summary>
        /// Returns true when at least one Round row has this ID. SaveScorecard calls it once per
        /// round row to choose between UPDATE and INSERT, and each call opens a separate
        /// connection.
        /// </summary>
        private static bool RoundExists(Guid roundID)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();

                string query = "SELECT COUNT(ID) FROM Round WHERE ID=@ID";

                object count = 0;

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    command.Parameters.AddWithValue("@ID", roundID);

                    count = command.ExecuteScalar();
                }

                int successes = Convert.ToInt32(count);
                // Returning from inside the using block still disposes the connection, so skipping
                // the Close below does not leave it open.
                if (successes > 0) return true;

                conn.Close();
            }

            return false;
        }
        private static bool ScorecardExists(Guid scorecardID)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();

                string query = "SELECT COUNT(ID) FROM Scorecard WHERE ID=@ID";

                object count = 0;

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    command.Parameters.AddWithValue("@ID", scorecardID);

                    count = command.ExecuteScalar();
                }

                int successes = Convert.ToInt32(count);
                if (successes > 0) return true;

                conn.Close();
            }

            return false;
        }
        /// <summary>
        /// Writes every round row, then inserts every scorecard row. A round whose ID already
        /// exists is updated, and its old scorecards and detail rows are deleted before the
        /// inserts. Each statement opens and closes conn around itself and there is no transaction,
        /// so an exception partway through leaves the earlier writes in place and the method
        /// returns false.
        /// </summary>
        public static bool SaveScorecard(DS.RoundDataTable roundTable, DS.ScorecardDataTable scorecardTable)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand roundCommand = new SqlCeCommand())
                    {
                        roundCommand.Connection = conn;

                        // The parameters are declared once with explicit types and only their
                        // values change per row, so one command serves both the UPDATE and the
                        // INSERT text.
                        roundCommand.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
                        roundCommand.Parameters.Add("@Date", SqlDbType.DateTime);
                        roundCommand.Parameters.Add("@ClubID", SqlDbType.Int);
                        roundCommand.Parameters.Add("@Type", SqlDbType.NVarChar, 10);

                        foreach (DS.RoundRow row in roundTable.Rows)
                        {
                            if (RoundExists(row.ID))
                            {
                                // The UPDATE writes Date, ClubID and Type only, so the stored
                                // Selected and Uploaded flags of an existing round are kept.
                                roundCommand.CommandText = "UPDATE Round SET Date=@Date, ClubID=@ClubID, Type=@Type WHERE ID=@ID";
                                
                                //existing round: delete its scorecards so they are saved again below
                                DeleteRoundScorecards(row.ID);
                            }
                            else
                            {
                                roundCommand.CommandText = "INSERT INTO Round (ID, Date, ClubID, Type) VALUES (@ID, @Date, @ClubID, @Type)";
                            }

                            roundCommand.Parameters["@ID"].Value = row.ID;
                            roundCommand.Parameters["@Date"].Value = row.Date;
                            roundCommand.Parameters["@ClubID"].Value = row.ClubID;
                            roundCommand.Parameters["@Type"].Value = row.Type;
                            
                            // Opening conn per row and closing it right after keeps it closed
                            // while RoundExists and DeleteRoundScorecards run on their own
                            // connections for the next row.
                            conn.Open();

                            roundCommand.ExecuteNonQuery();

                            conn.Close();
                        }
                    }

                    using (SqlCeCommand scorecardCommand = new SqlCeCommand())
                    {
                        scorecardCommand.Connection = conn;

                        scorecardCommand.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
                        scorecardCommand.Parameters.Add("@RoundID", SqlDbType.UniqueIdentifier);
                        scorecardCommand.Parameters.Add("@CourseID", SqlDbType.Int);
                        scorecardCommand.Parameters.Add("@GolferID", SqlDbType.Int);

                        // Scorecards are always inserted, never updated. For a round that already
                        // existed, the delete above has removed its old scorecards first.
                        foreach (DS.ScorecardRow row in scorecardTable.Rows)
                        {
                            scorecardCommand.CommandText = "INSERT INTO Scorecard (ID, RoundID, GolferID, CourseID) VALUES (@ID, @RoundID, @GolferID, @CourseID)";
                            scorecardCommand.Parameters["@ID"].Value = row.ID;
                            scorecardCommand.Parameters["@RoundID"].Value = row.RoundID;
                            scorecardCommand.Parameters["@CourseID"].Value = row.CourseID;
                            scorecardCommand.Parameters["@GolferID"].Value = row.GolferID;

                            conn.Open();

                            scorecardCommand.ExecuteNonQuery();

                            conn.Close();
                        }
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }

            return false;
        }
        /// <summary>
        /// Deletes the round's detail rows and scorecards through DeleteRoundScorecards, then
        /// deletes the Round row itself. DeleteRoundScorecards reports failure only through its
        /// result, which is not checked here, so the round delete still runs after a failed child
        /// delete.
        /// </summary>
        public static bool DeleteRound(Guid roundID)
        {
            try
            {
                DeleteRoundScorecards(roundID);

                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;
                        command.CommandText = "DELETE FROM Round WHERE ID=@ID";

                        command.Parameters.AddWithValue("@ID", roundID);

                        conn.Open();

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Makes roundID the single selected round by first clearing Selected on every round and
        /// then setting it on the matching one. Both statements run on one open connection. If
        /// roundID matches no row, no round is left selected. GetActiveRound and
        /// GetActiveScorecards read this flag.
        /// </summary>
        public static bool ActivateRound(Guid roundID)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;
                        command.CommandText = "UPDATE Round SET Selected=0";

                        conn.Open();

                        command.ExecuteNonQuery();

                        // The parameter is added only after the first statement has run, because
                        // the clearing UPDATE has no @ID placeholder.
                        command.CommandText = "UPDATE Round SET Selected=1 WHERE ID=@ID";

                        command.Parameters.AddWithValue("@ID", roundID);

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Sets the Uploaded bit of one round; GetRoundsForUpload lists the rounds where it is 0. A
        /// roundID with no matching row updates nothing and still returns true.
        /// </summary>
        public static bool SetRoundUploadedValue(Guid roundID, bool value)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;

                        command.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
                        command.Parameters.Add("@Value", SqlDbType.Bit);
                        command.Parameters["@ID"].Value = roundID;
                        command.Parameters["@Value"].Value = value;

                        command.CommandText = "UPDATE Round SET Uploaded=@Value WHERE ID=@ID";
                        
                        conn.Open();

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Fills roundTable with the rounds whose Selected is 1, and ActivateRound leaves at most
        /// one such round. Returns false only if an exception was caught.
        /// </summary>
        public static bool GetActiveRound(DS.RoundDataTable roundTable)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    string query = "SELECT Round.ID, Round.Date, Round.ClubID, Club.Name AS ClubName, Round.Selected, Round.Type, Round.Uploaded FROM Round"
                                 + " LEFT JOIN Club ON Round.ClubID=Club.ID WHERE Round.Selected=1";

                    using (SqlCeCommand command = new SqlCeCommand(query, conn))
                    {
                        conn.Open();

                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                        {
                            adapter.Fill(roundTable);
                        }

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Loads the selected round's scorecards, with golfer and course names, into
        /// scorecardTable. PrepareActiveRoundsScorecard then loads their detail rows into
        /// scorecardDetailTable and creates per-hole rows for any scorecard that has none. Although
        /// Round is LEFT JOINed, the WHERE on Round.Selected drops any scorecard whose round row is
        /// missing.
        /// </summary>
        public static bool GetActiveScorecards(DS.ScorecardDataTable scorecardTable, DS.ScorecardDetailDataTable scorecardDetailTable)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    string query = "SELECT Scorecard.ID, Scorecard.RoundID, Scorecard.GolferID, Scorecard.CourseID, (LastName + ', ' + FirstName) AS GolferName, Course.Name AS CourseName" 
                                 + " FROM ((Scorecard LEFT JOIN Golfer ON Scorecard.GolferID=Golfer.ID) LEFT JOIN Course ON Scorecard.CourseID=Course.ID)"
                                 + " LEFT JOIN Round ON Scorecard.RoundID=Round.ID WHERE Round.Selected=1";

                    using (SqlCeCommand command = new SqlCeCommand(query, conn))
                    {
                        conn.Open();

                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                        {
                            adapter.Fill(scorecardTable);
                        }

                        conn.Close();
                    }

                    // Runs after conn has been closed; it opens its own connections for each
                    // lookup and insert.
                    PrepareActiveRoundsScorecard(scorecardTable, scorecardDetailTable);
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// For each scorecard in scorecardTable, appends that scorecard's stored detail rows to
        /// scorecardDetailTable. When a scorecard has none, it creates one row per hole to be
        /// played and inserts each row into the database. The holes depend on the active round's
        /// Type: "All" gives 1 up to the course's hole count, "Front" gives 1 to 9, "Back" gives 10
        /// up to the hole count, and any other value creates nothing. For example, an 18-hole
        /// course with Type "Back" yields holes 10 to 18, which is nine rows.
        /// </summary>
        private static void PrepareActiveRoundsScorecard(DS.ScorecardDataTable scorecardTable, DS.ScorecardDetailDataTable scorecardDetailTable)
        {
            // get active round
            DS.RoundDataTable roundTable = new DS.RoundDataTable();
            GetActiveRound(roundTable);
            // With no selected round there is no ClubID or Type to work from, so nothing is loaded
            // or created.
            if (roundTable.Count == 0)
            {
                return;
            }
            
            DS.CourseDataTable courseTable = new DS.CourseDataTable();
            // Only the active round's club's courses are loaded, so FindByID below finds a
            // scorecard's course only when it belongs to that club.
            Club.GetCoursesByClubID(courseTable, roundTable[0].ClubID);

            foreach (DS.ScorecardRow scorecardRow in scorecardTable)
            {
                // GetScorecardDetailByScorecardID appends to the shared detail table, so comparing
                // the row count before and after the call shows whether this scorecard had any
                // stored rows.
                int startingCount = scorecardDetailTable.Count;
                GetScorecardDetailByScorecardID(scorecardRow.ID, scorecardDetailTable);

                if (startingCount == scorecardDetailTable.Count) //no rows retrieved
                {
                    DS.CourseRow courseRow = courseTable.FindByID(scorecardRow.CourseID);

                    switch (roundTable[0].Type)
                    {
                        case "All":
                            for(int i=1; i <= courseRow.Holes; i++)
                            {
                                AddRowToScorecardDetailTableAndInsert(Guid.NewGuid(), i, scorecardRow.ID, scorecardDetailTable);
                            }
                            break;
                        case "Front":
                            // Front always creates holes 1 to 9, whatever the course's hole count.
                            for(int i=1; i <= 9; i++)
                            {
                                AddRowToScorecardDetailTableAndInsert(Guid.NewGuid(), i, scorecardRow.ID, scorecardDetailTable);
                            }
                            break;
                        case "Back":
                            // For a course with 9 or fewer holes this loop does not run, and the
                            // scorecard gets no rows.
                            for(int i=10; i <= courseRow.Holes; i++)
                            {
                                AddRowToScorecardDetailTableAndInsert(Guid.NewGuid(), i, scorecardRow.ID, scorecardDetailTable);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Adds a detail row for one hole to the in-memory table, then inserts the same ID, hole
        /// and scorecard into the database. The insert's bool result is not checked, so the
        /// in-memory row is added whether or not the insert succeeds.
        /// </summary>
        private static void AddRowToScorecardDetailTableAndInsert(Guid id, int hole, Guid scorecardID, DS.ScorecardDetailDataTable scorecardDetailTable)
        {
            DS.ScorecardDetailRow row = scorecardDetailTable.NewScorecardDetailRow();
            row.ID = id;
            // Hole is stored as a byte, which holds values 0 to 255.
            row.Hole = (byte)hole;
            row.ScorecardID = scorecardID;
            scorecardDetailTable.AddScorecardDetailRow(row);

            InsertScorecardDetail(row);
        }
        /// <summary>
        /// Inserts only the key columns ID, Hole and ScorecardID. The score and statistic columns
        /// are written later by UpdateScorecardDetail.
        /// </summary>
        private static bool InsertScorecardDetail(DS.ScorecardDetailRow scorecardDetailRow)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;

                        command.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
                        command.Parameters.Add("@Hole", SqlDbType.Int);
                        command.Parameters.Add("@ScorecardID", SqlDbType.UniqueIdentifier);

                        command.CommandText = "INSERT INTO ScorecardDetail (ID, Hole, ScorecardID) VALUES (@ID, @Hole, @ScorecardID)";

                        command.Parameters["@ID"].Value = scorecardDetailRow.ID;
                        command.Parameters["@Hole"].Value = scorecardDetailRow.Hole;
                        command.Parameters["@ScorecardID"].Value = scorecardDetailRow.ScorecardID;

                        conn.Open();

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Overwrites every column of the detail row whose ID matches, using the values from
        /// scorecardDetailRow. If no row has that ID, nothing is updated and the method still
        /// returns true.
        /// </summary>
        public static bool UpdateScorecardDetail(DS.ScorecardDetailRow scorecardDetailRow)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;

                        command.Parameters.Add("@ID", SqlDbType.UniqueIdentifier);
                        command.Parameters.Add("@Hole", SqlDbType.Int);
                        command.Parameters.Add("@ScorecardID", SqlDbType.UniqueIdentifier);
                        command.Parameters.Add("@Score", SqlDbType.SmallInt);
                        command.Parameters.Add("@DrivingDistance", SqlDbType.Int);
                        command.Parameters.Add("@DrivingAccuracy", SqlDbType.SmallInt);
                        command.Parameters.Add("@UpDown", SqlDbType.SmallInt);
                        command.Parameters.Add("@SandSave", SqlDbType.SmallInt);
                        command.Parameters.Add("@Putts", SqlDbType.SmallInt);
                        command.Parameters.Add("@GIR", SqlDbType.SmallInt);

                        command.CommandText = "UPDATE ScorecardDetail SET Hole=@Hole, ScorecardID=@ScorecardID, Score=@Score, DrivingDistance=@DrivingDistance, DrivingAccuracy=@DrivingAccuracy, UpDown=@UpDown, SandSave=@SandSave, Putts=@Putts, GIR=@GIR WHERE ID=@ID";

                        command.Parameters["@ID"].Value = scorecardDetailRow.ID;
                        command.Parameters["@Hole"].Value = scorecardDetailRow.Hole;
                        command.Parameters["@ScorecardID"].Value = scorecardDetailRow.ScorecardID;
                        command.Parameters["@Score"].Value = scorecardDetailRow.Score;
                        command.Parameters["@DrivingDistance"].Value = scorecardDetailRow.DrivingDistance;
                        command.Parameters["@DrivingAccuracy"].Value = scorecardDetailRow.DrivingAccuracy;
                        command.Parameters["@UpDown"].Value = scorecardDetailRow.UpDown;
                        command.Parameters["@SandSave"].Value = scorecardDetailRow.SandSave;
                        command.Parameters["@Putts"].Value = scorecardDetailRow.Putts;
                        command.Parameters["@GIR"].Value = scorecardDetailRow.GIR;

                        conn.Open();

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Appends the stored detail rows of one scorecard to scorecardDetailTable without clearing
        /// it. PrepareActiveRoundsScorecard relies on this to tell from the row count whether any
        /// rows were found.
        /// </summary>
        public static bool GetScorecardDetailByScorecardID(Guid scorecardID, DS.ScorecardDetailDataTable scorecardDetailTable)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    string query = "SELECT * FROM ScorecardDetail WHERE ScorecardID=@ScorecardID";

                    using (SqlCeCommand command = new SqlCeCommand(query, conn))
                    {
                        command.Parameters.AddWithValue("@ScorecardID", scorecardID);

                        conn.Open();

                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                        {
                            adapter.Fill(scorecardDetailTable);
                        }

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Appends every detail row of every scorecard, with no filter.
        /// </summary>
        public static bool GetScorecardDetail(DS.ScorecardDetailDataTable scorecardDetailTable)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    string query = "SELECT * FROM ScorecardDetail ";

                    using (SqlCeCommand command = new SqlCeCommand(query, conn))
                    {
                        conn.Open();

                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                        {
                            adapter.Fill(scorecardDetailTable);
                        }

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Deletes all scorecards of a round together with their detail rows. It first loads the
        /// round's scorecards to get their IDs, deletes each one's detail rows, and then deletes
        /// the scorecards in one statement. Details go first so that no detail row is left pointing
        /// at a deleted scorecard. DeleteRound calls it, and so does SaveScorecard when it saves a
        /// round that already exists.
        /// </summary>
        public static bool DeleteRoundScorecards(Guid roundID)
        {
            try
            {
                DS.ScorecardDataTable scorecardTable = new DS.ScorecardDataTable();
                GetScorecardsRoundID(roundID, scorecardTable);

                foreach (DS.ScorecardRow row in scorecardTable)
                {
                    // The result of each call is not checked, so a failed detail delete still
                    // moves on to the next scorecard and to the scorecard delete.
                    DeleteScorecardDetails(row.ID);
                }

                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;
                        command.CommandText = "DELETE FROM Scorecard WHERE RoundID=@ID";

                        command.Parameters.AddWithValue("@ID", roundID);

                        conn.Open();

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Deletes every detail row that belongs to one scorecard. Returns false only when an
        /// exception was caught.
        /// </summary>
        private static bool DeleteScorecardDetails(Guid scorecardID)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand command = new SqlCeCommand())
                    {
                        command.Connection = conn;
                        command.CommandText = "DELETE FROM ScorecardDetail WHERE ScorecardID=@ID";

                        command.Parameters.AddWithValue("@ID", scorecardID);

                        conn.Open();

                        command.ExecuteNonQuery();

                        conn.Close();
                    }
                }

                return true;
            }

            catch (Exception ex)
            {

            }
            return false;
        }
        /// <summary>
        /// Loads one round by ID with its club name into roundTable, then loads its scorecards into
        /// scorecardTable. There is no try/catch, so database errors reach the caller.
        /// </summary>
        public static void GetScorecardForSetupByRoundID(Guid RoundID, DS.RoundDataTable roundTable, DS.ScorecardDataTable scorecardTable)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                string query = "SELECT Round.ID, Round.Date, Round.ClubID, Club.Name AS ClubName, Round.Selected, Round.Type, Round.Uploaded"
                         + " FROM Round LEFT JOIN Club ON Round.ClubID=Club.ID WHERE Round.ID=@ID";

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    command.Parameters.AddWithValue("@ID", RoundID);

                    conn.Open();

                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                    {
                        adapter.Fill(roundTable);
                    }

                    conn.Close();
                }
            }

            GetScorecardsRoundID(RoundID, scorecardTable);
        }
        /// <summary>
        /// Fills scorecardTable with one round's scorecards, each with a golfer name built as
        /// "LastName, FirstName" and the course name, whether or not the round is selected. The
        /// LEFT JOINs keep scorecards whose golfer or course row is missing.
        /// </summary>
        public static void GetScorecardsRoundID(Guid RoundID, DS.ScorecardDataTable scorecardTable)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                string query = "SELECT Scorecard.ID, Scorecard.RoundID, Scorecard.GolferID, Scorecard.CourseID, (LastName + ', ' + FirstName) AS GolferName, Course.Name AS CourseName"
                         + " FROM (Scorecard LEFT JOIN Golfer ON Scorecard.GolferID=Golfer.ID) LEFT JOIN Course ON Scorecard.CourseID=Course.ID WHERE RoundID=@ID";

                using (SqlCeCommand command = new SqlCeCommand(query, conn))
                {
                    command.Parameters.AddWithValue("@ID", RoundID);

                    conn.Open();

                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                    {
                        adapter.Fill(scorecardTable);
                    }

                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Sets Complete on each scorecard to true unless some detail row of that scorecard in
        /// scorecardDetailTable has a null Score. A scorecard with no detail rows in the table
        /// counts as complete. For example, 18 detail rows with Score filled on 17 of them gives
        /// false. Every detail row is scanned for every scorecard.
        /// </summary>
        public static void MarkCompleteScorecards(DS.ScorecardDataTable scorecardTable, DS.ScorecardDetailDataTable scorecardDetailTable)
        {
            foreach (DS.ScorecardRow row in scorecardTable)
            {
                bool complete = true;
                
                foreach (DS.ScorecardDetailRow detailRow in scorecardDetailTable)
                {
                    if (row.ID == detailRow.ScorecardID && (detailRow.IsScoreNull()))
                    {
                        complete = false;
                    }
                }
                
                row.Complete = complete;
            }
        }
    }
}
