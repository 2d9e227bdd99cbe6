/*
 * Builds the SQL Server Compact connection string for Data\SGS.sdf under the executing assembly's
 * directory.
 */
using System.Reflection;
using System.IO;

namespace SmartGolfScorecard.Data
{
    class Connection
    {
        public static string Current
        {
            get { return "Data Source=" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\Data\\SGS.sdf;Persist Security Info=False;"; }
        }
    }
}
