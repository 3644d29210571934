/*
 * Builds a new, unopened SqlConnection on each call, reading the server, database, user and
 * password through Reg.Oku and allowing fifteen seconds to connect.
 */
using System.Data.SqlClient;

namespace RalvaBex
{
    public class dbHelper
    {
        public SqlConnection con()
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();

            b.InitialCatalog = Reg.Oku("SQLData");
            b.DataSource = Reg.Oku("SQLSunucu");
            b.UserID = Reg.Oku("SQLKullanici");
            b.Password = Reg.Oku("SQLParola");
            b.ConnectTimeout = 15;

            // An empty stored user name falls back to "sa".
            if (b.UserID == "")
                b.UserID = "sa";

            return new SqlConnection(b.ToString());
        }
    }
}
