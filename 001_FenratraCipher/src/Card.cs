/*
 * Stores and reads cards and their detail fields in a SQL Server Compact database, where a card is
 * identified by its name within a category. Public methods first turn a category name into an id
 * through Category.GetCategoryId. They then resolve the card's numeric id through GetCardID and
 * read, change or delete by that id. Query methods return a SqlCeDataReader opened with
 * CommandBehavior.CloseConnection, so the caller owns the connection through the reader. Write
 * methods close and dispose their own command and connection. A card write touches Cards first and
 * CardDetail second, each on its own connection, with no transaction joining them.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using Fenratra.Security;

namespace Fenratra.Cipher
{
    /// <summary>
    /// Holds no state of its own. Each method builds its own command and gets its own connection,
    /// so calls share nothing but the database.
    /// </summary>
    public static class Card
    {
        /// <summary>
        /// Returns the cards of one category, matched by exact category name and sorted by card
        /// name. The columns come in this order: category name, card name, image category id, image
        /// index and favorite flag. When isFavorite is true, only rows whose IsFavorite is true are
        /// kept. When it is false, the favorite condition is left out entirely, so favorites and
        /// non-favorites both come back rather than only non-favorites.
        /// </summary>
        public static SqlCeDataReader GetCards(String categoryName, bool isFavorite )
        {
            SqlCeConnection cnn = null;

            string strSQL;
            SqlCeCommand cmd;
            SqlCeParameter parm;

            try
            {
                if ( isFavorite )
                {
                    // No Open call is made before ExecuteReader, so this relies on
                    // SqlDB.GetConnection handing back a connection that is already open.
                    cnn = SqlDB.GetConnection();
                    
                    // The comma join with the CategoryID equality in WHERE acts as an inner join.
                    // A card whose CategoryID matches no Categories row is left out of the result.
                    strSQL = "SELECT Categories.CategoryName, Cards.CardName, Cards.ImageCategoryID, Cards.ImageIndex, Cards.IsFavorite ";
                    strSQL += "FROM Cards, Categories ";
                    strSQL += "WHERE Cards.CategoryID = Categories.CategoryID ";
                    strSQL += "AND (Categories.CategoryName = @p1) ";
                    strSQL += "AND (Cards.IsFavorite = @p2) ";
                    strSQL += "ORDER BY Cards.CardName";
                    
                    cmd = new SqlCeCommand(strSQL, cnn);
                
                    // Parameters are bound by name, so the category text is sent as a value and
                    // never becomes part of the SQL text. SourceColumn only matters to data
                    // adapters and has no effect on a direct ExecuteReader call.
                    parm = new SqlCeParameter();
                    parm.ParameterName = "@p1";
                    parm.SqlDbType = SqlDbType.NVarChar;
                    parm.Size = 20;
                    parm.SourceColumn = "CategoryName";
                    parm.Value = categoryName;
                    cmd.Parameters.Add(parm);
                
                    parm = new SqlCeParameter();
                    parm.ParameterName = "@p2";
                    parm.SqlDbType = SqlDbType.Bit;
                    parm.Size = 1;
                    // The flag is fixed to true instead of being taken from isFavorite, because
                    // this branch only runs when isFavorite is true.
                    parm.Value = true;
                    cmd.Parameters.Add(parm);
                
                    // CloseConnection ties the connection's life to the reader. The caller must
                    // close or dispose the returned reader, and doing so closes the connection
                    // obtained above.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                else
                {
                    // Same query and @p1 binding as the favorite branch, without the IsFavorite
                    // condition and its @p2 parameter.
                    cnn = SqlDB.GetConnection();

                    strSQL = "SELECT Categories.CategoryName, Cards.CardName, Cards.ImageCategoryID, Cards.ImageIndex, Cards.IsFavorite ";
                    strSQL += "FROM Cards, Categories ";
                    strSQL += "WHERE Cards.CategoryID = Categories.CategoryID ";
                    strSQL += "AND (Categories.CategoryName = @p1) ";
                    strSQL += "ORDER BY Cards.CardName";

                    cmd = new SqlCeCommand(strSQL, cnn);

                    parm = new SqlCeParameter();
                    parm.ParameterName = "@p1";
                    parm.SqlDbType = SqlDbType.NVarChar;
                    parm.Size = 20;
                    parm.SourceColumn = "CategoryName";
                    parm.Value = categoryName;
                    cmd.Parameters.Add(parm);

                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged with its original stack trace. The catch does
                // no cleanup, so the caller sees the same exception as if there were no handler.
                throw;
            }
        }

        /// <summary>
        /// Finds the cards in one category whose name contains searchCard anywhere, returning the
        /// same five columns in the same order as GetCards. There is no ORDER BY, so unlike
        /// GetCards the row order is left to the database engine.
        /// </summary>
        public static SqlCeDataReader GetSearch(String categoryName, String searchCard)
        {
            SqlCeConnection cnn = null;

            string strSQL;
            SqlCeCommand cmd;
            SqlCeParameter parm;

            try
            {
                    cnn = SqlDB.GetConnection();

                    strSQL = "SELECT Categories.CategoryName, Cards.CardName, Cards.ImageCategoryID, Cards.ImageIndex, Cards.IsFavorite ";
                    strSQL += "FROM Cards, Categories ";
                    strSQL += "WHERE Cards.CategoryID = Categories.CategoryID ";
                    strSQL += "AND (Categories.CategoryName = @p1) ";
                    strSQL += "AND (Cards.CardName LIKE @p2)";

                    cmd = new SqlCeCommand(strSQL, cnn);

                    parm = new SqlCeParameter();
                    parm.ParameterName = "@p1";
                    parm.SqlDbType = SqlDbType.NVarChar;
                    parm.Size = 20;
                    parm.SourceColumn = "CategoryName";
                    parm.Value = categoryName;
                    cmd.Parameters.Add(parm);

                    parm = new SqlCeParameter();
                    parm.ParameterName = "@p2";
                    parm.SqlDbType = SqlDbType.NVarChar;
                    // Wrapping the text in % makes this a substring match: searchCard "ab" becomes
                    // "%ab%" and matches any card name containing "ab". A null searchCard
                    // concatenates as empty, giving "%%", which matches every card in the
                    // category. Any % or _ inside searchCard is passed through and acts as a LIKE
                    // wildcard.
                    parm.Value = "%" + searchCard + "%";
                    cmd.Parameters.Add(parm);

                    // Same ownership rule as in GetCards: closing the returned reader also closes
                    // this connection.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns one card's display fields joined with its web link, five label/value pairs and
        /// note. Two lookups run before the query: category name to category id, then category id
        /// and card name to card id. The join on CardDetail.CardID means a card without a
        /// CardDetail row yields an empty reader.
        /// </summary>
        public static SqlCeDataReader GetCardDetail(String categoryName, String cardName)
        {
            SqlCeConnection cnn;

            int catId = Category.GetCategoryId(categoryName);
            // When no card matches, GetCardID returns 0 and does not fail. The query below then
            // simply filters on CardID 0.
            int cardId = GetCardID(catId, cardName);

            try
            {
                cnn = SqlDB.GetConnection();

                string strSQL;
                SqlCeCommand cmd;
                SqlCeParameter parm;

                // Callers reading by position see this column order. Here image index comes before
                // image category id, which is the reverse of the order in GetCards and GetSearch.
                strSQL = "SELECT Cards.CardName, Cards.ImageIndex, Cards.ImageCategoryID, Cards.IsFavorite, ";
                strSQL += "CardDetail.WebLink, CardDetail.Label1, CardDetail.Value1, CardDetail.Label2, ";
                strSQL += "CardDetail.Value2, CardDetail.Label3, CardDetail.Value3, CardDetail.Label4, ";
                strSQL += "CardDetail.Value4, CardDetail.Label5, CardDetail.Value5, CardDetail.Note ";
                strSQL += "FROM CardDetail, Cards ";
                strSQL += "WHERE CardDetail.CardID = Cards.CardID ";
                strSQL += "AND(Cards.CategoryID = @p1) ";
                strSQL += "AND(Cards.CardID = @p2)";

                cmd = new SqlCeCommand(strSQL, cnn);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CategoryID";
                parm.Value = catId;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardId;
                cmd.Parameters.Add(parm);

                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the id of the card with this exact name in this category, or 0 when there is
        /// none. ModifyCard uses 0 as its not-found signal to choose between insert and update. The
        /// other methods pass the result straight into their WHERE clauses without checking it.
        /// </summary>
        private static int GetCardID(int categoryId, String cardName)
        {
            int cardId = 0;

            try
            {
                SqlCeConnection cnn;

                string strSQL = "SELECT CardID ";
                strSQL += "FROM Cards ";
                strSQL += "WHERE (CategoryID = @p1) ";
                strSQL += "AND (CardName = @p2)";

                // Unlike the reader methods, this method closes its own connection below, since
                // the single value is fully read before it returns.
                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CategoryID";
                parm.Value = categoryId;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "CardName";
                parm.Value = cardName;
                cmd.Parameters.Add(parm);

                // ExecuteScalar returns null when no row matches, which gives 0. If several rows
                // match, the first value returned is used.
                cardId = (int)(cmd.ExecuteScalar() ?? 0);
                
                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                return cardId;
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException is turned into the not-found value 0, so callers
                // cannot tell it from a missing card. For example, ModifyCard would then take its
                // insert branch.
                return 0;
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException is likewise reported as 0.
                return 0;
            }
            catch (Exception)
            {
                // Every other exception type reaches the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Saves a card by name within a category. It inserts the Cards and CardDetail rows when
        /// the card does not exist yet, and updates them otherwise. The return value is the 1-or-0
        /// outcome of InsertCard or UpdateCard, not a card id, even though it is held in cardId.
        /// Because name and category are the lookup key, saving with a changed name inserts a
        /// second card instead of renaming the first.
        /// </summary>
        public static int ModifyCard(String categoryName, String cardName, 
            int index, int image, byte isFavorite,
            String web, String label1, String value1, String label2, 
            String value2, String label3, String value3, String label4, 
            String value4, String label5, String value5, String note )
        {
            int catId = Category.GetCategoryId(categoryName);
            int cardId = 0;

            try
            {
                cardId = GetCardID(catId, cardName);
                
                // For example, saving "Bank" in a category that has no card named "Bank" gets 0
                // here and takes the insert branch.
                if ( cardId == 0 )
                {
                    cardId = InsertCard(catId, cardName, index, image, isFavorite,
                    web, label1, value1, label2, value2, label3, value3, label4,
                    value4, label5, value5, note);
                }
                else
                {
                    // UpdateCard receives the category id and card name rather than cardId, and
                    // repeats the id lookup itself.
                    cardId = UpdateCard(catId, cardName, index, image, isFavorite,
                        web, label1, value1, label2, value2, label3, value3, label4, 
                        value4, label5, value5, note);
                }

                return cardId;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Moves a card to another category by rewriting its CategoryID. The CardID is kept, so its
        /// CardDetail row stays attached. Both category ids and the card id are resolved before the
        /// try block. The card is looked up in oldCategory, so a name that is not there gives
        /// CardID 0 for the update.
        /// </summary>
        public static int MoveCard(String oldCategory, String newCategory,
            String cardName)
        {
            int iAffected = -1;

            int oldCat = Category.GetCategoryId(oldCategory);
            int newCat = Category.GetCategoryId(newCategory);
            int cardId = GetCardID(oldCat, cardName);
            
            try
            {
                SqlCeConnection cnn;

                string strSQL = "UPDATE Cards ";
                strSQL += "SET CategoryID = @p1 ";
                strSQL += "WHERE (CardID = @p2)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CategoryID";
                parm.Value = newCat;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardId;
                cmd.Parameters.Add(parm);

                // The ExecuteNonQuery row count is returned as is. 0 means no Cards row had the
                // looked-up CardID.
                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                return iAffected;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates the image index, image category and favorite flag on Cards, then the detail
        /// fields on CardDetail, as two separate commands on two connections. CardName and
        /// CategoryID are left as they are. The Cards row count is replaced by the CardDetail count
        /// before any check, so the result reflects only the detail update: 1 when exactly one
        /// detail row changed, otherwise 0.
        /// </summary>
        private static int UpdateCard(int categoryId, String cardName,
            int index, int image, byte isFavorite, String web, String label1,
            String value1, String label2, String value2, String label3,
            String value3, String label4, String value4, String label5,
            String value5, String note)
        {
            // ModifyCard has already found this id. This is a fresh lookup, and its result is also
            // what UpdateCardDetail receives.
            int cardId = GetCardID(categoryId, cardName);
            int iAffected = 0;

            try
            {
                SqlCeConnection cnn;

                string strSQL = "UPDATE Cards ";
                strSQL += "SET ImageIndex = @p1, ImageCategoryID = @p2, isFavorite = @p3 ";
                strSQL += "WHERE (CardID = @p4)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "ImageIndex";
                parm.Value = index;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "ImageCategoryID";
                parm.Value = image;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p3";
                parm.SqlDbType = SqlDbType.Bit;
                parm.Size = 1;
                parm.SourceColumn = "IsFavorite";
                parm.Value = isFavorite;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p4";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardId;
                cmd.Parameters.Add(parm);

                // This count is kept only until the assignment from UpdateCardDetail below
                // replaces it.
                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                iAffected = UpdateCardDetail(cardId, web, label1, value1, label2, 
                    value2, label3, value3, label4, value4, label5, value5, note);

                // Example: for a card whose CardDetail row is missing, UpdateCardDetail returns 0,
                // so this method returns 0 even though the Cards columns were written.
                if (iAffected == 1)
                {
                    return iAffected;
                }

                return 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Overwrites all twelve detail columns of the CardDetail row with the given CardID. Every
        /// passed value replaces the stored one, so a field the caller leaves empty is written as
        /// empty rather than kept. Returns the ExecuteNonQuery row count, which UpdateCard counts
        /// as success only when it is 1.
        /// </summary>
        private static int UpdateCardDetail(int cardId, String web, String label1, 
            String value1, String label2, String value2, String label3, 
            String value3, String label4, String value4, String label5, 
            String value5, String note)
        {
            int iAffected = 0;

            try
            {
                SqlCeConnection cnn;

                // Numbering differs from InsertCardDetail. Here @p1 is the web link, @p2 to @p11
                // alternate label and value for pairs 1 to 5, @p12 is the note and @p13 is the
                // CardID in the WHERE clause.
                string strSQL = "UPDATE CardDetail ";
                strSQL += "SET WebLink = @p1, Label1 = @p2, Value1 = @p3, Label2 = @p4, Value2 = @p5, Label3 = @p6, ";
                strSQL += "Value3 = @p7, Label4 = @p8, Value4 = @p9, Label5 = @p10, Value5 = @p11, Note = @p12 ";
                strSQL += "WHERE (CardID = @p13)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.NVarChar;
                // These sizes match the ones InsertCardDetail uses: 50 for the web link, 30 for
                // each label and value, and 250 for the note.
                parm.Size = 50;
                parm.SourceColumn = "WebLink";
                parm.Value = web;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label1";
                parm.Value = label1;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p3";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value1";
                parm.Value = value1;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p4";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label2";
                parm.Value = label2;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p5";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value2";
                parm.Value = value2;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p6";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label3";
                parm.Value = label3;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p7";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value3";
                parm.Value = value3;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p8";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label4";
                parm.Value = label4;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p9";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value4";
                parm.Value = value4;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p10";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label5";
                parm.Value = label5;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p11";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value5";
                parm.Value = value5;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p12";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 250;
                parm.SourceColumn = "Note";
                parm.Value = note;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p13";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardId;
                cmd.Parameters.Add(parm);

                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                // 0 here means no CardDetail row had this CardID.
                return iAffected;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a card in two steps: a Cards row, then its CardDetail row keyed by the CardID
        /// given to the new Cards row. No CardID is supplied in the Cards insert, so the database
        /// assigns it. Returns 1 only when each insert reports exactly one row, and 0 otherwise.
        /// </summary>
        private static int InsertCard(int categoryId, String cardName,
            int index, int image, byte isFavorite, String web, String label1,
            String value1, String label2, String value2, String label3,
            String value3, String label4, String value4, String label5,
            String value5, String note)
        {

            int iAffected = 0;

            try
            {
                SqlCeConnection cnn;

                string strSQL = "INSERT INTO Cards ";
                strSQL += "(CardName, ImageIndex, ImageCategoryID, IsFavorite, CategoryID) ";
                strSQL += "VALUES ";
                strSQL += "(@p1, @p2, @p3, @p4, @p5)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "CardName";
                parm.Value = cardName;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "ImageIndex";
                parm.Value = index;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p3";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "ImageCategoryID";
                parm.Value = image;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p4";
                parm.SqlDbType = SqlDbType.Bit;
                parm.Size = 1;
                parm.SourceColumn = "IsFavorite";
                parm.Value = isFavorite;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p5";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CategoryID";
                parm.Value = categoryId;
                cmd.Parameters.Add(parm);

                // The Cards insert runs and its connection is closed before CardDetail is touched.
                // This order is needed because InsertCardDetail finds the new CardID by querying
                // Cards for this category and name.
                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                if (iAffected == 1)
                {
                    // The category id and card name are passed instead of an id, and
                    // InsertCardDetail resolves them to the new CardID.
                    iAffected = InsertCardDetail(categoryId, cardName, web, label1, value1, 
                        label2, value2, label3, value3, label4, value4, label5, value5, note);

                    if (iAffected == 1)
                    {
                        return iAffected;
                    }
                    else
                    {
                        // When the detail insert does not report exactly one row, this returns 0.
                        // The Cards row inserted above remains in place.
                        return 0;
                    }
                }
                else
                {
                    // When the Cards insert did not report exactly one row, the category-id
                    // overload of DeleteCard removes the card with this name in the category, if
                    // one is found. Its row count is discarded and 0 is returned.
                    iAffected = DeleteCard(categoryId, cardName);
                    return 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts the detail row for a card that already exists in Cards, looking up its CardID by
        /// category id and card name first. It must run after the Cards insert: called earlier,
        /// GetCardID would return 0 and the detail row would be given CardID 0. If two cards in the
        /// category share the name, the first id the lookup returns is used.
        /// </summary>
        private static int InsertCardDetail(int categoryId, String cardName, String web, String label1,
            String value1, String label2, String value2, String label3,
            String value3, String label4, String value4, String label5,
            String value5, String note)
        {
            int cardID = GetCardID(categoryId, cardName);
            int iAffected = 0;

            try
            {
                SqlCeConnection cnn;

                // Columns and parameters match one to one: @p1 is CardID, @p2 the web link, @p3 to
                // @p12 alternate label and value for pairs 1 to 5, and @p13 the note.
                string strSQL = "INSERT INTO CardDetail ";
                strSQL += "(CardID, WebLink, Label1, Value1, Label2, Value2, ";
                strSQL += "Label3, Value3, Label4, Value4, Label5, Value5, Note) ";
                strSQL += "VALUES ";
                strSQL += "(@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardID;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p2";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 50;
                parm.SourceColumn = "WebLink";
                parm.Value = web;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p3";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label1";
                parm.Value = label1;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p4";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value1";
                parm.Value = value1;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p5";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label2";
                parm.Value = label2;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p6";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value2";
                parm.Value = value2;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p7";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label3";
                parm.Value = label3;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p8";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value3";
                parm.Value = value3;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p9";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label4";
                parm.Value = label4;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p10";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value4";
                parm.Value = value4;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p11";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Label5";
                parm.Value = label5;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p12";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 30;
                parm.SourceColumn = "Value5";
                parm.Value = value5;
                cmd.Parameters.Add(parm);

                parm = new SqlCeParameter();
                parm.ParameterName = "@p13";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 250;
                parm.SourceColumn = "Note";
                parm.Value = note;
                cmd.Parameters.Add(parm);

                // The raw count is returned so InsertCard can require exactly 1.
                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                return iAffected;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a card found by category name and card name, and returns the number of Cards
        /// rows removed. If the card is not found, GetCardID gives 0 and the delete targets CardID
        /// 0.
        /// </summary>
        public static int DeleteCard(String categoryName, String cardName)
        {
            int catId = Category.GetCategoryId(categoryName);
            int cardId = GetCardID(catId, cardName);
            int iAffected = 0;

            try
            {
                SqlCeConnection cnn;

                string strSQL = "DELETE Cards WHERE([CardID] = @p1)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardId;
                cmd.Parameters.Add(parm);

                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                return iAffected;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same delete as the name-based overload, but it takes an already resolved category id.
        /// InsertCard calls it when its Cards insert does not report exactly one row.
        /// </summary>
        public static int DeleteCard(int categoryId, String cardName)
        {
            int cardId = GetCardID(categoryId, cardName);
            int iAffected = 0;

            try
            {
                SqlCeConnection cnn;

                string strSQL = "DELETE Cards WHERE([CardID] = @p1)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.Int;
                parm.Size = 4;
                parm.SourceColumn = "CardID";
                parm.Value = cardId;
                cmd.Parameters.Add(parm);

                iAffected = cmd.ExecuteNonQuery();

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                return iAffected;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
