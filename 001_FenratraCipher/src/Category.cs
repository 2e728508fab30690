using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Fenratra.Cipher
{
    public static class Category
    {
        /// <summary>
        /// Returns the category's ID, or 0 when no category of that name exists. Card treats 0 as
        /// "not found", as it does for GetCardID.
        /// </summary>
        public static int GetCategoryId(String categoryName)
        {
            int categoryId = 0;

            try
            {
                SqlCeConnection cnn;

                string strSQL = "SELECT CategoryID ";
                strSQL += "FROM Categories ";
                strSQL += "WHERE (CategoryName = @p1)";

                cnn = SqlDB.GetConnection();

                SqlCeCommand cmd = new SqlCeCommand(strSQL, cnn);

                SqlCeParameter parm = new SqlCeParameter();
                parm.ParameterName = "@p1";
                parm.SqlDbType = SqlDbType.NVarChar;
                parm.Size = 20;
                parm.SourceColumn = "CategoryName";
                parm.Value = categoryName;
                cmd.Parameters.Add(parm);

                // ExecuteScalar returns null when no row matches, which gives 0.
                categoryId = (int)(cmd.ExecuteScalar() ?? 0);

                cmd.Dispose();
                cnn.Close();
                cnn.Dispose();

                return categoryId;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
