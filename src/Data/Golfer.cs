/*
 * Reads and replaces the local Golfer table, with each method opening its own connection from
 * Connection.Current. GetGolfers fills a caller's table and adds a computed FullName column,
 * ordered by last name and then first name. SaveFromService swaps all stored golfers for the
 * service's array in one transaction, while DeleteAll clears the table outside any transaction.
 * Save and delete return false on any exception, but the read and the count let exceptions
 * propagate.
 */
using System.Data;
using System.Data.SqlServerCe;

namespace SmartGolfScorecard.Data
{
    internal class Golfer
    {
        public static void GetGolfers(DS.GolferDataTable table)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                // FullName is built in SQL as last name, comma, first name, so FirstName "Ann" and
                // LastName "Lee" give "Lee, Ann". A NULL in either part makes FullName NULL.
                string sql = "SELECT ID, FirstName, LastName, (LastName + ', ' + FirstName) AS FullName FROM Golfer ORDER BY LastName, FirstName";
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
        /// Counts with COUNT(ID), which gives 0 for an empty table. A database error propagates, so
        /// the -1 start value is replaced on every normal return.
        /// </summary>
        public static int GetGolferCount()
        {
            int result = -1;
            using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
            {
                conn.Open();
                string sql = "SELECT COUNT(ID) FROM Golfer";
                using (SqlCeCommand cmd = new SqlCeCommand(sql, conn))
                {
                    result = System.Convert.ToInt32(cmd.ExecuteScalar());
                }
                conn.Close();
            }
            return result;
        }

        public static bool SaveFromService(SmartGolfScorecard.GolfScorecardService.Golfer[] golfers)
        {
            try
            {
                // The delete and the inserts run in one transaction. A null array or a failed
                // insert returns false before the commit, so the previous golfers stay.
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Golfer (ID, FirstName, LastName) VALUES (@ID, @FirstName, @LastName)", conn))
                    {
                        cmd.Parameters.Add("@ID", SqlDbType.Int);
                        cmd.Parameters.Add("@FirstName", SqlDbType.NVarChar, 100);
                        cmd.Parameters.Add("@LastName", SqlDbType.NVarChar, 100);
                        // The connection opens only after the insert parameters are declared. The
                        // transaction starts before the delete so that the delete and the inserts
                        // commit together.
                        conn.Open();
                        SqlCeTransaction transaction = conn.BeginTransaction();
                        cmd.Transaction = transaction;
                        using (SqlCeCommand delete = new SqlCeCommand("DELETE FROM Golfer", conn))
                        {
                            delete.Transaction = transaction;
                            delete.ExecuteNonQuery();
                        }
                        // Rows are inserted in array order. An empty array commits an empty Golfer
                        // table.
                        foreach (SmartGolfScorecard.GolfScorecardService.Golfer row in golfers)
                        {
                            cmd.Parameters["@ID"].Value = row.ID;
                            cmd.Parameters["@FirstName"].Value = row.FirstName;
                            cmd.Parameters["@LastName"].Value = row.LastName;
                            cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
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
        /// Clears the Golfer table without a transaction and reports any failure as false instead
        /// of throwing.
        /// </summary>
        public static bool DeleteAll()
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(Connection.Current))
                {
                    using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM Golfer", conn))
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

    }
}
