/*
 * Persists registration data as name/value text rows in a SQLite file, with typed public setters
 * and getters mapped onto five fixed row names. Every call goes through SetValue or GetValue,
 * which each open a fresh connection through OpenDB, so the folder and table are created on demand
 * and no connection is kept between calls. Failures are logged and reported as false rather than
 * thrown.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace clsSQLite
{
    /// <summary>
    /// The local store: one SQLite database in the product's data folder with one table of
    /// name/value rows, created on first use. It holds the password (as the caller gives it,
    /// encrypted) with its 'save to server' flag, the product information (encrypted by the
    /// caller), the random key and the register status code. Getters return false and leave the
    /// ref argument unchanged when nothing is stored.
    /// </summary>
    public class clsSQLite
    {
        // The database file.
        public static string g_DBFile = Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, "ScreenWatermark.db");

        /// <summary>
        /// These strings are the Name keys of the rows; changing one orphans data already stored
        /// under the old name.
        /// </summary>
        private const string c_Password = "Password";
        private const string c_PasswordSaveToServer = "PasswordSaveToServer";
        private const string c_ProdInfo = "ProdInfo";
        private const string c_RandomKey = "RandomKey";
        private const string c_StatusCode = "StatusCode";

        #region [Setters]
        public static bool SetRegisterPassword(string szPassword, bool bSaveToServer)
        {
            // The && stops after a failed password write, so the flag row is left as it was; if
            // the flag write fails, the password row has already been replaced.
            return SetValue(c_Password, szPassword) && SetValue(c_PasswordSaveToServer, bSaveToServer ? "1" : "0");
        }
        public static bool SetRegisterProdInfo(string szProdInfo)
        {
            return SetValue(c_ProdInfo, szProdInfo);
        }
        public static bool SetRegisterRandomKey(string szKey)
        {
            return SetValue(c_RandomKey, szKey);
        }
        /// <summary>
        /// Stored as decimal text, e.g. 3 becomes "3"; GetStatusCode parses it back.
        /// </summary>
        public static bool SetRegisterStstus(int nStatus)
        {
            return SetValue(c_StatusCode, nStatus.ToString());
        }
        #endregion

        #region [Getters]
        public static bool GetPassword(ref string szPassword)
        {
            return GetValue(c_Password, ref szPassword);
        }
        public static bool GetProdInfo(ref string szProdInfo)
        {
            return GetValue(c_ProdInfo, ref szProdInfo);
        }
        public static bool GetRandomKey(ref string szKey)
        {
            return GetValue(c_RandomKey, ref szKey);
        }
        public static bool GetStatusCode(ref int nStatus)
        {
            string szStatus = "";
            int nValue;
            // A missing row and text that is not an integer both return false with nStatus
            // unchanged.
            if (GetValue(c_StatusCode, ref szStatus) == false || int.TryParse(szStatus, out nValue) == false) return false;
            nStatus = nValue;
            return true;
        }
        #endregion

        /// <summary>
        /// Returns an open connection that the caller must dispose; every call re-runs the
        /// directory and table creation, which do nothing when both already exist.
        /// </summary>
        private static SQLiteConnection OpenDB()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(g_DBFile));
            SQLiteConnection conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = g_DBFile }.ToString());
            conn.Open();
            using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS tbl_Register (Name TEXT PRIMARY KEY, Value TEXT)", conn))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        /// <summary>
        /// INSERT OR REPLACE overwrites the existing row because Name is the primary key, so each
        /// name holds at most one value.
        /// </summary>
        private static bool SetValue(string szName, string szValue)
        {
            try
            {
                using (SQLiteConnection conn = OpenDB())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO tbl_Register (Name, Value) VALUES (@Name, @Value)", conn))
                {
                    cmd.Parameters.AddWithValue("@Name", szName);
                    cmd.Parameters.AddWithValue("@Value", szValue);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception e)
            {
                clsLog.main.WriteLogFile(string.Format("SQLite set {0} Error={1}", szName, e.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// szValue is assigned only after a successful read of a text value.
        /// </summary>
        private static bool GetValue(string szName, ref string szValue)
        {
            try
            {
                using (SQLiteConnection conn = OpenDB())
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT Value FROM tbl_Register WHERE Name = @Name", conn))
                {
                    cmd.Parameters.AddWithValue("@Name", szName);
                    string szRead = cmd.ExecuteScalar() as string;
                    // ExecuteScalar gives null when no row matches and DBNull for a NULL Value;
                    // the as-cast turns both into null, so both read as not stored.
                    if (szRead == null) return false;
                    szValue = szRead;
                    return true;
                }
            }
            catch (Exception e)
            {
                clsLog.main.WriteLogFile(string.Format("SQLite get {0} Error={1}", szName, e.Message), clsLog.main.LogType.Error);
                return false;
            }
        }
    }
}
