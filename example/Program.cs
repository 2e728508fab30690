/*
 * Runs a console walk-through of the library against a database rebuilt from CipherDB.sql on each
 * run. It adds, updates, lists, searches, moves and deletes cards through Card, then runs the
 * three SqlDB maintenance calls and reads text and an image through Config. Last, it adds and
 * removes a read rule on a scratch file. The order matters: the schema must exist before any Card
 * call, and Mail is inserted before it is updated. Print drains and closes each reader Card
 * returns, and Try keeps a failing permission call from ending the run.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Security.AccessControl;
using Fenratra.Cipher;
using Fenratra.Cipher.Resource;
using Fenratra.Permissions;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // SqlDB opens CipherDB.sdf in the working folder: start it fresh from the shipped schema.
            File.Delete("CipherDB.sdf");
            // The whole schema script goes in as one command text, and the using blocks close this
            // connection before Card opens any of its own.
            using (SqlCeConnection cnn = new SqlCeConnection("Data Source = CipherDB.sdf"))
            {
                cnn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(File.ReadAllText("CipherDB.sql"), cnn))
                    cmd.ExecuteNonQuery();
            }

            // The arguments after the favourite flag are the web link, five label and value pairs,
            // and a note, in the same order as the columns GetCardDetail later prints.
            Console.WriteLine("ModifyCard Personal/Bank (insert): " + Card.ModifyCard("Personal", "Bank", 1, 2, 1,
                "bank.example.com", "User", "jane", "PIN", "1234", "Account", "0042", "Branch", "North", "Phone", "555-0100", "main account"));
            Console.WriteLine("ModifyCard Personal/Mail (insert): " + Card.ModifyCard("Personal", "Mail", 3, 4, 1,
                "mail.example.com", "User", "jane", "", "", "", "", "", "", "", "", ""));
            Console.WriteLine("ModifyCard Business/Shop (insert): " + Card.ModifyCard("Business", "Shop", 5, 6, 0,
                "shop.example.com", "Login", "jdoe", "", "", "", "", "", "", "", "", ""));
            // This uses the same category and card name as the earlier Mail call, so it changes
            // that card rather than adding a second one. The favourite flag drops from 1 to 0.
            Console.WriteLine("ModifyCard Personal/Mail (update): " + Card.ModifyCard("Personal", "Mail", 3, 4, 0,
                "webmail.example.com", "User", "jane.doe", "", "", "", "", "", "", "", "", "new address"));

            // Bank was saved with flag 1 and Mail now has 0, so the favourites listing should show
            // Bank alone.
            Print("GetCards Personal, all", Card.GetCards("Personal", false), "CardName", "IsFavorite");
            Print("GetCards Personal, favourites", Card.GetCards("Personal", true), "CardName", "IsFavorite");
            // The search text "an" occurs in Bank but not in Mail. Shop is in Business, so it is
            // never a candidate.
            Print("GetSearch Personal 'an'", Card.GetSearch("Personal", "an"), "CardName");
            Print("GetCardDetail Personal/Bank", Card.GetCardDetail("Personal", "Bank"), "CardName", "WebLink",
                "Label1", "Value1", "Label2", "Value2", "Label3", "Value3", "Label4", "Value4", "Label5", "Value5", "Note");

            // The arguments are the source category, the target category, then the card name,
            // matching the order the tests use.
            Console.WriteLine("MoveCard Business/Shop to Web: " + Card.MoveCard("Business", "Web", "Shop"));
            Print("GetCards Web, all", Card.GetCards("Web", false), "CardName");
            Console.WriteLine("DeleteCard Personal/Mail: " + Card.DeleteCard("Personal", "Mail"));
            Print("GetCards Personal, all", Card.GetCards("Personal", false), "CardName");

            SqlDB.ShrinkDatabase();
            SqlDB.CompactDatabase();
            SqlDB.RepairDatabase();
            Console.WriteLine("ShrinkDatabase, CompactDatabase, RepairDatabase: done");

            Console.WriteLine("Config.GetConfigString(\"ProductName\"): " + Config.GetConfigString("ProductName"));
            Console.WriteLine("Config.GetExceptionString(\"GetCards_FatalError\"): " + Config.GetExceptionString("GetCards_FatalError"));
            // GetImage returns object. A name that is not found gives null, as ConfigTests shows,
            // and that null would fail at logo.GetType below.
            Image logo = (Image)Config.GetImage("Logo");
            Console.WriteLine("Config.GetImage(\"Logo\"): " + logo.GetType() + " " + logo.Width + "x" + logo.Height);

            // This only creates a target file for SetFileSecurity; its content plays no part.
            File.WriteAllText("permissions.txt", "example");
            // The first pair of calls uses the overload without a user name, and the second pair
            // names Environment.UserName. Each add is undone by a matching remove.
            Try("SetFileSecurity, current user, add", () => FilePermissions.SetFileSecurity("permissions.txt",
                FileSystemRights.Read, AccessControlType.Allow, FilePermissions.AccessType.Add));
            Try("SetFileSecurity, current user, remove", () => FilePermissions.SetFileSecurity("permissions.txt",
                FileSystemRights.Read, AccessControlType.Allow, FilePermissions.AccessType.Remove));
            Try("SetFileSecurity, " + Environment.UserName + ", add", () => FilePermissions.SetFileSecurity("permissions.txt",
                Environment.UserName, FileSystemRights.Read, AccessControlType.Allow, FilePermissions.AccessType.Add));
            Try("SetFileSecurity, " + Environment.UserName + ", remove", () => FilePermissions.SetFileSecurity("permissions.txt",
                Environment.UserName, FileSystemRights.Read, AccessControlType.Allow, FilePermissions.AccessType.Remove));
        }

        /// <summary>
        /// Each row becomes one line of column=value pairs. The reader is closed once Read returns
        /// false.
        /// </summary>
        private static void Print(string title, SqlCeDataReader rdr, params string[] columns)
        {
            Console.WriteLine(title + ":");
            while (rdr.Read())
            {
                // The line starts with one space, and each column adds another. A row prints as "
                // CardName=Bank IsFavorite=True".
                string line = " ";
                foreach (string column in columns)
                    line += " " + column + "=" + rdr[column];
                Console.WriteLine(line);
            }
            rdr.Close();
        }

        /// <summary>
        /// Any exception is printed with its type name and message, and the caller goes on to the
        /// next call.
        /// </summary>
        private static void Try(string title, Action action)
        {
            try
            {
                action();
                Console.WriteLine(title + ": done");
            }
            catch (Exception ex)
            {
                Console.WriteLine(title + ": " + ex.GetType().Name + ": " + ex.Message);
            }
        }
    }
}
