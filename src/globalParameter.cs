/*
 * Looks up one row of the parameterList table in the SQLite database by name and returns its
 * value, description and query as a dynamic object. Each call builds its own connection from the
 * shared globalVars settings, opens it, and closes it before returning.
 */
using System;
using System.Data.SQLite;

namespace NordeRix
{
    class globalParameter
    {
        public dynamic getParameter(String parameterName)
        {
            //Geri dönecek parametreler
            dynamic resultObj = new System.Dynamic.ExpandoObject();
            // These empty strings are what the caller gets when no row matches the name, so a
            // missing name still yields all three members.
            resultObj.parameterValue = "";
            resultObj.parameterDescription = "";
            resultObj.parameterQuery = "";

            SQLiteConnection conn = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
            bool sqlConnLocalCreatedClose = false;
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                sqlConnLocalCreatedClose = true;
            }
            if (sqlConnLocalCreatedClose) conn.Open();
            SQLiteCommand cmd = new SQLiteCommand("SELECT parameterValue, parameterDescription, parameterQuery " +
                    " FROM parameterList " +
                    "WHERE parameterName = @parameterName " , conn);

            cmd.Parameters.AddWithValue("@parameterName", parameterName);

            SQLiteDataReader dr = null;
            // A failed query or read still closes the reader and the connection.
            try
            {
                dr = cmd.ExecuteReader();
                dr.Read();
                // Only the first matching row is read, so with a duplicate name the other rows are
                // ignored. The members get the raw column objects, not strings.
                if (dr.HasRows)
                {
                    resultObj.parameterValue = dr["parameterValue"];
                    resultObj.parameterDescription = dr["parameterDescription"];
                    resultObj.parameterQuery = dr["parameterQuery"];
                }
            }
            finally
            {
                if (dr != null) dr.Close();
                if (sqlConnLocalCreatedClose) conn.Close();
            }
            return resultObj;
        }

    }


}
