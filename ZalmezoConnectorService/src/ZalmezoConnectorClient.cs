/*
 * Sets up a client for a SOAP web service and keeps its session token in a database table. The
 * constructor builds an HTTPS binding, reads settings from an INI file next to the executing
 * assembly and loads company configuration from the table named there. It then fills one request
 * header that every call reuses. ZALMEZO_Login creates the service client and either returns a
 * configured static token or logs in, then stores the new session id and the credentials used for
 * the current environment row. ZALMEZO_Logout sends the header's session id and then clears the
 * stored token, so it must follow a login on the same instance.
 */
using Zalmezo.Connector.Service.Application;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Zalmezo.Connector.Service
{
    [System.Runtime.InteropServices.Guid("5B000E9C-7C45-4E05-9958-7327B9A83DC6")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("ZalmezoConnectorClient")]
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        #region  Sabit Tanımlamalar

        /// <summary>
        /// Null until ZALMEZO_Login runs, and replaced on every later login.
        /// </summary>
        private EFaturaZALMEZOPortClient _service;
        /// <summary>
        /// One header object is shared by all requests from this instance, so the SESSION_ID
        /// written by Login is what Logout later sends.
        /// </summary>
        private REQUEST_HEADERType _requestHeader;
        private BasicHttpBinding _binding;

        /// <summary>
        /// These configuration fields are static, so each constructor call overwrites them for
        /// every instance in the process, and all instances see the most recently loaded settings.
        /// </summary>
        private static DatabaseServerConfigurationEntity _databaseServerConfigurationEntity;
        private static CompanyEntity _companyConfigurationEntity;
        private static DatabaseTable _databaseTable;
        private static bool _traceLog;
        private static string _environment;

        /// <summary>
        /// Assigned only in the constructor, and only when the INI Token key is exactly "yes";
        /// otherwise it stays null for the life of the instance.
        /// </summary>
        private readonly string _staticToken;
        #endregion

        #region Constructor

        public ZalmezoConnectorClient()
        {
            // Any exception is logged and swallowed, so construction never throws. A failure part
            // way through leaves later fields such as the binding or header unset, and the next
            // call then fails inside its own catch block.
            try
            {
                _requestHeader = new REQUEST_HEADERType();
                _databaseServerConfigurationEntity = new DatabaseServerConfigurationEntity();
                _companyConfigurationEntity = new CompanyEntity();
                _databaseTable = new DatabaseTable();
                // All four timeouts are five minutes, and the size limits are int.MaxValue so
                // large messages are not rejected for size.
                _binding = new BasicHttpBinding()
                {
                    Name = "IntegrationServiceSoap",
                    CloseTimeout = TimeSpan.Parse("00:05:00"),
                    OpenTimeout = TimeSpan.Parse("00:05:00"),
                    ReceiveTimeout = TimeSpan.Parse("00:05:00"),
                    SendTimeout = TimeSpan.Parse("00:05:00"),
                    AllowCookies = false,
                    BypassProxyOnLocal = false,
                    HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                    MaxBufferSize = int.MaxValue,
                    MaxBufferPoolSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    MessageEncoding = WSMessageEncoding.Text,
                    TextEncoding = System.Text.Encoding.UTF8,
                    TransferMode = TransferMode.Buffered,
                    UseDefaultWebProxy = true,
                };
                _binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                _binding.ReaderQuotas.MaxBytesPerRead = 4096;
                _binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                // Transport mode means the endpoint address must use HTTPS, with Windows
                // credentials sent at the transport level.
                _binding.Security.Mode = BasicHttpSecurityMode.Transport;
                _binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                _binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                _binding.Security.Transport.Realm = "";
                _binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                _binding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;


                // An empty file is created when none exists, so the INI reads below run against an
                // empty file rather than a missing one.
                string iniPath = System.IO.Path.Combine(Tools.ExecutingAssemblyLocation, "integrator_config.ini");

                if (!System.IO.File.Exists(iniPath)) { System.IO.File.Create(iniPath).Dispose(); }

                INIFile ini = new INIFile(iniPath);

                // This value is later trimmed and upper-cased and used as the ortam key that
                // selects which configuration row Login and Logout update; for example " test"
                // becomes "TEST".
                _environment = ini.Read("Environment", "Ortam");
                _databaseServerConfigurationEntity.ServerName = ini.Read("DatabaseServer", "ServerName");
                _databaseServerConfigurationEntity.DatabaseName = ini.Read("DatabaseServer", "DatabaseName");
                _databaseServerConfigurationEntity.DatabaseUser = ini.Read("DatabaseServer", "DatabaseUser");
                _databaseServerConfigurationEntity.DatabasePassword = ini.Read("DatabaseServer", "DatabasePassword");

                _databaseServerConfigurationEntity.GelenDir = ini.Read("Environment", "GelenTempDir");
                _databaseServerConfigurationEntity.GidenDir = ini.Read("Environment", "GidenTempDir");

                _databaseTable.FaturaTableName = ini.Read("DatabaseTable", "EntegratorFaturaTablosu");
                _databaseTable.EntegratorTableName = ini.Read("DatabaseTable", "EntegratorTablosu");
                _databaseTable.GibUserListGBName = ini.Read("DatabaseTable", "GibUserGBTablosu");
                _databaseTable.GibUserListPKName = ini.Read("DatabaseTable", "GibUserPKTablosu");

                // Runs after the table names are read because it takes the configuration table
                // name, and before the token and header setup, which read Token and Environment
                // from the company entity.
                Load_CompanyConfiguration(_databaseTable.EntegratorTableName);

                // Any value other than exactly "yes" (including a missing key) leaves _staticToken
                // null, so ZALMEZO_Login performs a real login instead of reusing the token stored in
                // the table.
                if (!string.IsNullOrEmpty(ini.Read("Environment", "Token")) && ini.Read("Environment", "Token") == "yes") _staticToken = _companyConfigurationEntity.Token;
                // Only "yes" turns tracing on. The flag is static and never reset to false here,
                // so once set it stays on for later instances too.
                if (!string.IsNullOrEmpty(ini.Read("Environment", "TraceLog")) && ini.Read("Environment", "TraceLog") == "yes") _traceLog = true;

                // When the static token is off this is null, and ZALMEZO_Login later overwrites it
                // with the SESSION_ID returned by the service; Logout sends whatever value is
                // here.
                _requestHeader.SESSION_ID = _staticToken;
                // Set once at construction, so every request sent by this instance carries the
                // same action date.
                _requestHeader.ACTION_DATE = DateTime.Now;
                _requestHeader.ACTION_DATESpecified = true;
                _requestHeader.APPLICATION_NAME = "MIREREL CONNECTOR v1.0";
                _requestHeader.COMPRESSED = "N";
                _requestHeader.HOSTNAME = System.Environment.MachineName;
                _requestHeader.REASON = "Mirerel Connector E-Fatura, E-Arşiv";
                // The channel name comes from the company configuration rather than from the INI
                // file.
                _requestHeader.CHANNEL_NAME = _companyConfigurationEntity.Environment;
            }
            catch (Exception ex) { Tools.logError(ex.ToString()); }
        }

        #endregion

        #region ZALMEZO İşlemleri

        #region ZALMEZO_Login
        /// <summary>
        /// ZALMEZO WebService'ine giriş yapılır
        /// 
        /// </summary>
        /// <param name="login">Varsayılan kullanıcı bilgisini kullanmak istemiyorsanız parametre olarak verebilirsiniz.
        /// Token alınmışsa, parametre göndermenize gerek yoktur. </param>
        /// <param name="password">Varsayılan şifreyi kullanmak istemiyorsanız parametre olarak verebilirsiniz.
        /// Token alınmışsa, parametre göndermenize gerek yoktur. </param>
        /// <returns></returns>
        public string ZALMEZO_Login(string login = "", string password = "")
        {
            // Every failure path below is logged. A service-defined fault returns its detail as
            // XML, and any other error returns an empty string.
            try
            {
                // A client left from an earlier login is aborted before it is replaced.
                _service?.Abort();
                // The endpoint comes from the company configuration, so a missing or malformed
                // address fails here and ends in the general catch.
                _service = new EFaturaZALMEZOPortClient(_binding, new EndpointAddress(new Uri(_companyConfigurationEntity.WSAdressUri)));
                // The given login is used only when both login and password are non-empty;
                // otherwise the configured user name is used, matching the rule for the request
                // body below.
                _service.ClientCredentials.UserName.UserName = !string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password) ? login : _companyConfigurationEntity.WSAdressUserName;

                // Subscribed again for each new client created by a login.
                _service.ChannelFactory.Faulted += ChannelFactory_Faulted;

                // With a static token there is no network call: the token is returned directly,
                // and the header already carries it from the constructor.
                if (string.IsNullOrEmpty(_staticToken) || string.IsNullOrWhiteSpace(_staticToken))
                {
                    LoginRequest request = new LoginRequest
                    {
                        REQUEST_HEADER = _requestHeader
                    };

                    // Both parameters must be non-empty for them to be used; giving only one falls
                    // back to both configured values.
                    if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
                    {
                        request.USER_NAME = login;
                        request.PASSWORD = password;
                    }
                    else
                    {
                        request.USER_NAME = _companyConfigurationEntity.WSAdressUserName;
                        request.PASSWORD = _companyConfigurationEntity.WSAdressUserPassword;
                    }

                    // This copy with a masked password exists only for the trace log, so the real
                    // password is never written to it.
                    LoginRequest loggedRequest = new LoginRequest
                    {
                        REQUEST_HEADER = request.REQUEST_HEADER,
                        USER_NAME = request.USER_NAME,
                        PASSWORD = "***"
                    };

                    Tools.logTrace("ZALMEZO_Login() Login Request: " + loggedRequest.ToJSONString(), _traceLog);

                    LoginResponse response = _service.Login(request);

                    Tools.logTrace("ZALMEZO_Login() Login Response: " + response.ToJSONString(), _traceLog);

                    // When the service returns no session id, neither the header nor the table is
                    // changed, and the fixed message below is returned instead of a token.
                    if (!string.IsNullOrEmpty(response.SESSION_ID))
                    {
                        _requestHeader.SESSION_ID = response.SESSION_ID;

                        // Only the table name is concatenated from the INI value; the other values
                        // are passed as parameters. Matching rows for the environment receive the
                        // new token and the credentials that were actually sent.
                        string query = "UPDATE " + _databaseTable.EntegratorTableName + " SET token = @token, wsuser= @wsuser, wspassword=@wspassword WHERE ortam = @environment";

                        using (SqlConnection connection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
                        {
                            connection.Open();

                            SqlCommand cmd = new SqlCommand(query, connection);
                            cmd.Parameters.AddWithValue("@environment", _environment.Trim().ToUpper());
                            cmd.Parameters.AddWithValue("@token", response.SESSION_ID);
                            cmd.Parameters.AddWithValue("@wsuser", request.USER_NAME);
                            cmd.Parameters.AddWithValue("@wspassword", request.PASSWORD);

                            cmd.ExecuteNonQuery();
                        }

                        // The new session id is returned only after the database update succeeds;
                        // a database error after a successful login falls to the general catch and
                        // yields an empty string.
                        return response.SESSION_ID;

                    }
                    return "TOKEN zaten alınmış";
                }
                else
                {
                    return _staticToken;
                }

            }
            catch (FaultException<REQUEST_ERRORType> ex)
            {
                // The fault detail is serialized so the caller receives the service's error
                // description instead of an empty string.
                var errorXml = xmlSerializeObject(ex.Detail);

                Tools.logError(ex.ToString());
                Tools.logError(errorXml);

                return errorXml;
            }
            catch (FaultException ex)
            {
                Tools.logError(ex.ToString());
            }
            catch (Exception ex)
            {
                Tools.logError(ex.ToString());
            }
            // Reached only from the two general catch blocks, so an empty string means failure
            // without a typed fault detail.
            return string.Empty;
        }

        #endregion

        #region ZALMEZO_Logout
        /// <summary>
        /// Web Servise Login ile alınan session_id değeri geçersiz kılınır.
        /// </summary>
        /// <returns></returns>
        public bool ZALMEZO_Logout()
        {
            // Returns true only when both the service logout and the database update succeed;
            // every failure is logged and yields false.
            try
            {
                LogoutRequest request = new LogoutRequest
                {
                    REQUEST_HEADER = _requestHeader
                };

                // _service is created only in ZALMEZO_Login, so Logout must be called after a login on
                // the same instance or it ends in the general catch and returns false.
                LogoutResponse response = _service.Logout(request);

                // Runs only after the Logout call returns without an exception, and clears the
                // token for every row matching the trimmed, upper-cased environment.
                string query = "UPDATE " + _databaseTable.EntegratorTableName + " SET token = NULL WHERE ortam = @environment";

                using (SqlConnection connection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
                {
                    connection.Open();

                    SqlCommand cmd = new SqlCommand(query, connection);
                    cmd.Parameters.AddWithValue("@environment", _environment.Trim().ToUpper());

                    cmd.ExecuteNonQuery();

                    // If the service logout succeeds but this update throws, the method still
                    // returns false while the session is already invalid on the service.
                    return true;
                }
            }
            catch (FaultException<REQUEST_ERRORType> ex)
            {
                // Here the fault detail is serialized only for the log; the caller just gets
                // false.
                var errorXml = xmlSerializeObject(ex.Detail);

                Tools.logError(ex.ToString());
                Tools.logError(errorXml);
                return false;
            }
            catch (FaultException ex)
            {
                Tools.logError(ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Tools.logError(ex.ToString());
                return false;
            }
        }
        #endregion

        #endregion
    }
}
