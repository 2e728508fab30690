using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Data.SqlServerCe;


namespace Fenratra.Cipher
{
    public sealed class SqlDB 
    {
        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private SqlDB(){ }


        /// <summary>
        /// The connection is opened before it is returned, so the caller gets a live connection and
        /// is responsible for closing or disposing it.
        /// </summary>
        public static SqlCeConnection GetConnection() 
        {
            SqlCeConnection con = new SqlCeConnection(GetConnectionString());
            con.Open();
            return con;
        }

        public static void ShrinkDatabase()
        {
            // Each maintenance method builds its engine from the same connection string as
            // GetConnection and disposes it after a single call.
            using (SqlCeEngine engine = new SqlCeEngine(GetConnectionString()))
                engine.Shrink();
        }

        public static void CompactDatabase()
        {
            using (SqlCeEngine engine = new SqlCeEngine(GetConnectionString()))
                engine.Compact(null);
 
         }

        public static void RepairDatabase()
         {
            using (SqlCeEngine engine = new SqlCeEngine(GetConnectionString()))
            {
                // Repair runs only when Verify reports a problem, so a healthy database is left
                // untouched.
                if(!engine.Verify())
                    engine.Repair(null, RepairOption.RecoverCorruptedRows);
            }

        }

        private static string GetConnectionString() 
        {
           string connectionString = "";
           string dbPath = "";
           string dbPWD = DecryptPassword();
           string strOsPlatform = Environment.OSVersion.Platform.ToString();
           ResourceManager rm = new ResourceManager("FENRATRA.Cipher.Properties.Resources", Assembly.GetExecutingAssembly());
            // The platform name picks the format: on WinCE the folder comes from the pathWM5
            // resource and is prefixed to the file name, while on Unix and Win32NT the bare file
            // name is used.
            switch (strOsPlatform)
            {
                case "WinCE":
                    {
                        dbPath = rm.GetString("pathWM5");
                        connectionString = "Data Source='" + dbPath + "CipherDB.sdf'; Password ='" + dbPWD + "'";
                        break;
                    }
                case "Unix":
                case "Win32NT":
                    {
                        connectionString = ("Data Source = CipherDB.sdf; Password=" + dbPWD);
                        break;
                    }
            }
            return connectionString;
        }


          private static string DecryptPassword() 
        {
            Fenratra.Security.EncryptDecryptPWD c = new Fenratra.Security.EncryptDecryptPWD();
            return c.Decrypt("");
        }

         
    }
}
