/*
 * Loads per-environment company settings from a SQL Server table into the client's shared company
 * configuration entity, using the connection details held in the database server configuration
 * entity. Load_CompanyConfiguration rebuilds the connection string from those fields on every
 * call, so values set through OverrideDatabaseConfiguration take effect on the next load. Each
 * matching row overwrites the company fields in turn.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices.ComTypes;
using System.ServiceModel;
using System.ServiceModel.Configuration;


namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        /// <summary>
        /// Returns false only when reading or copying a row fails; errors while building the query,
        /// opening the connection or executing it happen outside the try block and propagate to the
        /// caller.
        /// </summary>
        public bool Load_CompanyConfiguration(string tableName)
        {
            // Rebuilt from the current server fields each time, so any earlier connection string
            // value is replaced.
            _databaseServerConfigurationEntity.ConnectionString =
                "Server=" + _databaseServerConfigurationEntity.ServerName +
                ";Database=" + _databaseServerConfigurationEntity.DatabaseName +
                ";User Id=" + _databaseServerConfigurationEntity.DatabaseUser +
                ";Password=" + _databaseServerConfigurationEntity.DatabasePassword +
                ";";

            using (SqlConnection myConnection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
            {
                // Any closing bracket in the table name is doubled so the name stays one bracketed
                // identifier, and a null name becomes empty brackets; the environment goes in as a
                // parameter rather than into the text.
                string sqlCommand = "SELECT * FROM  [dbo].[" + (tableName ?? "").Replace("]", "]]") + "] WHERE ortam = @environment";
                SqlCommand myCommand = new SqlCommand(sqlCommand, myConnection);
                // The environment is trimmed and upper-cased, so " test " is matched as "TEST"; a
                // null _environment throws here, before the connection is opened.
                myCommand.Parameters.AddWithValue("@environment", _environment.Trim().ToUpper());
                myConnection.Open();
                SqlDataReader myDataReader = myCommand.ExecuteReader();
                try
                {
                    // With several matching rows each one overwrites the fields, so the last row
                    // read wins; zero rows leave the entity as it was.
                    while (myDataReader.Read())
                    {
                        _companyConfigurationEntity.GondericiBirim = !string.IsNullOrEmpty(myDataReader["entegrator"]?.ToString()) ? myDataReader["gon_etiket"].ToString() : "";
                        // Null, DBNull and empty values all become an empty string, because
                        // DBNull.ToString() returns empty; a column missing from the table throws
                        // and is caught below.
                        _companyConfigurationEntity.WSAdressUri = !string.IsNullOrEmpty(myDataReader["wsadres"]?.ToString()) ? myDataReader["wsadres"].ToString() : "";
                        _companyConfigurationEntity.WSAdressUserName = !string.IsNullOrEmpty(myDataReader["wsuser"]?.ToString()) ? myDataReader["wsuser"].ToString() : "";
                        _companyConfigurationEntity.WSAdressUserPassword = !string.IsNullOrEmpty(myDataReader["wspassword"]?.ToString()) ? myDataReader["wspassword"].ToString() : "";
                        _companyConfigurationEntity.GondericiBirim = !string.IsNullOrEmpty(myDataReader["gon_etiket"]?.ToString()) ? myDataReader["gon_etiket"].ToString() : "";
                        _companyConfigurationEntity.PostaKutusu = !string.IsNullOrEmpty(myDataReader["gon_pk"]?.ToString()) ? myDataReader["gon_pk"].ToString() : "";
                        _companyConfigurationEntity.FaturaAciklama = !string.IsNullOrEmpty(myDataReader["fat_aciklama"]?.ToString()) ? myDataReader["fat_aciklama"].ToString() : "";
                        _companyConfigurationEntity.FaturaLogo = !string.IsNullOrEmpty(myDataReader["fat_logo"]?.ToString()) ? myDataReader["fat_logo"].ToString() : "";
                        _companyConfigurationEntity.FaturaTuru = !string.IsNullOrEmpty(myDataReader["fat_turu"]?.ToString()) ? myDataReader["fat_turu"].ToString() : "";
                        _companyConfigurationEntity.Environment = !string.IsNullOrEmpty(myDataReader["ortam"]?.ToString()) ? myDataReader["ortam"].ToString() : "";
                        _companyConfigurationEntity.Token = !string.IsNullOrEmpty(myDataReader["token"]?.ToString()) ? myDataReader["token"].ToString() : "";
                    }
                }
                catch (Exception ex)
                {
                    // Read errors are logged and return false, since the configuration may be
                    // partly updated.
                    Tools.logError(ex.ToString());
                    return false;
                }
                finally
                {
                    // Runs on both the success path and the false-return path; the connection
                    // itself is closed by the using block.
                    myDataReader.Close();
                }
            }

            // Returns true even when no row matched.
            return true;
        }

        /// <summary>
        /// Only stores the new server values and connection string; no connection is opened until
        /// Load_CompanyConfiguration runs.
        /// </summary>
        public void OverrideDatabaseConfiguration(string serverName, string databaseName, string databaseUser, string databasePassword)
        {
            _databaseServerConfigurationEntity.ServerName = serverName;
            _databaseServerConfigurationEntity.DatabaseName = databaseName;
            _databaseServerConfigurationEntity.DatabaseUser = databaseUser;
            _databaseServerConfigurationEntity.DatabasePassword = databasePassword;
            _databaseServerConfigurationEntity.ConnectionString =
                "Server=" + _databaseServerConfigurationEntity.ServerName +
                ";Database=" + _databaseServerConfigurationEntity.DatabaseName +
                ";User Id=" + _databaseServerConfigurationEntity.DatabaseUser +
                ";Password=" + _databaseServerConfigurationEntity.DatabasePassword +
                ";";
        }


    }
}
