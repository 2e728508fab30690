/*
 * Tests Card's listing, searching, detail, insert-or-update, move and delete calls, and SqlDB
 * maintenance. Each test runs against a database rebuilt from CipherDB.sql in the constructor.
 * Save writes a complete card with fixed fields, Read turns one column of a reader into strings,
 * and OpenDatabaseFiles counts this process's open handles on the database file.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Fenratra.Cipher;
using Xunit;

// Every test works on the one CipherDB.sdf that SqlDB opens in the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    public class CardTests
    {
        // xunit builds the class anew for each test: each starts from a fresh database.
        public CardTests()
        {
            // Both CipherDB.sdf and CipherDB.sql are opened by relative name, so the working
            // folder must be the test output folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("CipherDB.sdf");
            using (SqlCeConnection cnn = new SqlCeConnection("Data Source = CipherDB.sdf"))
            {
                cnn.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(File.ReadAllText("CipherDB.sql"), cnn))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The fixed fields are the values GetCardDetailGivesTheDetailOrNoRows checks: "web", "l5",
        /// "v5" and "note". Only Value1 can vary.
        /// </summary>
        private static int Save(string category, string card, byte isFavorite, string value1 = "v1")
        {
            return Card.ModifyCard(category, card, 1, 2, isFavorite, "web", "l1", value1, "l2", "v2",
                "l3", "v3", "l4", "v4", "l5", "v5", "note");
        }

        /// <summary>
        /// ToString turns booleans into "True" or "False", which is why the IsFavorite check
        /// compares against "False".
        /// </summary>
        private static List<string> Read(SqlCeDataReader rdr, string column)
        {
            List<string> values = new List<string>();
            while (rdr.Read())
                values.Add(rdr[column].ToString());
            rdr.Close();
            return values;
        }

        /// <summary>
        /// This uses libc's readlink, so the check runs only where libc and /proc exist, as on
        /// Linux.
        /// </summary>
        [DllImport("libc")]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        // Counts the files this process holds open on CipherDB.sdf, from Linux's /proc.
        private static int OpenDatabaseFiles()
        {
            int count = 0;
            byte[] target = new byte[4096];
            foreach (string fd in Directory.GetFiles("/proc/self/fd"))
            {
                // readlink returns the byte count and adds no terminator, so only length bytes are
                // decoded. An error returns -1, which the length > 0 test skips.
                int length = (int)readlink(fd, target, (IntPtr)target.Length);
                if (length > 0 && Encoding.UTF8.GetString(target, 0, length).EndsWith("CipherDB.sdf"))
                    count++;
            }
            return count;
        }

        [Fact]
        public void GetCardsListsAllOrFavouritesSortedByName()
        {
            // Mail is saved before Bank, yet the expected order is Bank, Mail. The listing is
            // therefore sorted by name, not by insertion, and Shop is left out because it is in
            // Business.
            Save("Personal", "Mail", 0);
            Save("Personal", "Bank", 1);
            Save("Business", "Shop", 1);

            Assert.Equal(new[] { "Bank", "Mail" }, Read(Card.GetCards("Personal", false), "CardName"));
            Assert.Equal(new[] { "Bank" }, Read(Card.GetCards("Personal", true), "CardName"));
        }

        [Fact]
        public void GetSearchMatchesPartOfTheName()
        {
            Save("Personal", "Bank", 0);
            Save("Personal", "Mail", 0);
            // Bankers contains "an" but lies in Business. Its absence shows the search is confined
            // to the category.
            Save("Business", "Bankers", 0);

            Assert.Equal(new[] { "Bank" }, Read(Card.GetSearch("Personal", "an"), "CardName"));
        }

        [Fact]
        public void GetCardDetailGivesTheDetailOrNoRows()
        {
            Save("Personal", "Bank", 1);

            SqlCeDataReader rdr = Card.GetCardDetail("Personal", "Bank");
            Assert.True(rdr.Read());
            Assert.Equal("web", rdr["WebLink"]);
            Assert.Equal("l5", rdr["Label5"]);
            Assert.Equal("v5", rdr["Value5"]);
            Assert.Equal("note", rdr["Note"]);
            // Save passed 1 as the favourite flag, and the reader gives it back as the boolean
            // true.
            Assert.Equal(true, rdr["IsFavorite"]);
            rdr.Close();

            // A card that does not exist yields an empty reader, not null.
            Assert.Empty(Read(Card.GetCardDetail("Personal", "Missing"), "CardName"));
        }

        [Fact]
        public void ModifyCardInsertsThenUpdates()
        {
            Assert.Equal(1, Save("Personal", "Bank", 1, "old"));
            // Looking up the new card's ID finds no row: that must not leave a connection open.
            Assert.Equal(0, OpenDatabaseFiles());
            // The second save with the same name returns 1 again. The single row read back, with
            // IsFavorite False and Value1 "new", shows the card was replaced, not duplicated.
            Assert.Equal(1, Save("Personal", "Bank", 0, "new"));

            Assert.Equal(new[] { "False" }, Read(Card.GetCards("Personal", false), "IsFavorite"));
            Assert.Equal(new[] { "new" }, Read(Card.GetCardDetail("Personal", "Bank"), "Value1"));
        }

        [Fact]
        public void MoveCardChangesItsCategory()
        {
            Save("Personal", "Bank", 0);

            Assert.Equal(1, Card.MoveCard("Personal", "Business", "Bank"));
            Assert.Empty(Read(Card.GetCards("Personal", false), "CardName"));
            Assert.Equal(new[] { "v1" }, Read(Card.GetCardDetail("Business", "Bank"), "Value1"));
        }

        [Fact]
        public void DeleteCardByNameOrIdAndNothingWhenMissing()
        {
            Save("Personal", "Bank", 0);
            Save("Personal", "Mail", 0);

            Assert.Equal(1, Card.DeleteCard("Personal", "Bank"));
            // This overload takes the numeric category ID. The next call returns 0 because Bank is
            // already gone.
            Assert.Equal(1, Card.DeleteCard(Category.GetCategoryId("Personal"), "Mail"));
            Assert.Equal(0, Card.DeleteCard("Personal", "Bank"));
            Assert.Empty(Read(Card.GetCards("Personal", false), "CardName"));
        }

        [Fact]
        public void DatabaseMaintenanceKeepsTheCards()
        {
            Save("Personal", "Bank", 0);
            Save("Personal", "Mail", 0);
            // Removing Mail before the maintenance calls means they run on a file with a deleted
            // row, and Bank must survive all three.
            Card.DeleteCard("Personal", "Mail");

            SqlDB.ShrinkDatabase();
            SqlDB.CompactDatabase();
            SqlDB.RepairDatabase();

            Assert.Equal(new[] { "Bank" }, Read(Card.GetCards("Personal", false), "CardName"));
        }
    }
}
