/*
 * Checks how the client's constructor picks the company row named by the INI, and how
 * OverrideDatabaseConfiguration sends a later Load_CompanyConfiguration and login to a second
 * database. The first test rewrites the shared INI and restores it in finally, so later tests see
 * the original file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using Zalmezo.Connector.Service;

namespace Connector.Tests
{
    /// <summary>
    /// The configuration the constructor loads: the company row of the INI's Ortam, and another database
    /// given through OverrideDatabaseConfiguration.
    /// </summary>
    public class YapilandirmaTests : IClassFixture<Ortam>
    {
        static readonly string Ini = Path.Combine(Tools.ExecutingAssemblyLocation, "integrator_config.ini"), Log = Path.Combine(Tools.ExecutingAssemblyLocation, "ZalmezoConnector_Error.log");
        /// <summary>
        /// The token stored for the TEST row of the main database.
        /// </summary>
        static object Token() => Ortam.Sorgu("SELECT token FROM ENTEGRATOR WHERE ortam = 'TEST'").Single()[0];

        [Fact]
        public void Kurucu_OrtamKirpilipBuyutulerekEslesir_SatirYoksaBirSeyYuklenmez()
        {
            string ini = File.ReadAllText(Ini);
            try
            {
                // Lower case with spaces around it still matches the TEST row: login gives a GUID
                // token that is stored there.
                File.WriteAllText(Ini, ini.Replace("Ortam=TEST", "Ortam= test "));
                string token = new ZalmezoConnectorClient().ZALMEZO_Login();
                Assert.True(Guid.TryParse(token, out _), token);
                Assert.Equal(token, Token());

                File.WriteAllText(Ini, ini.Replace("Ortam=TEST", "Ortam=YOK"));
                // Only text written after this point is checked, since the log may already hold
                // earlier entries.
                string log = File.Exists(Log) ? File.ReadAllText(Log) : "";
                // With no matching row the login returns an empty string, logs an error mentioning
                // uriString and leaves the stored token untouched.
                Assert.Equal("", new ZalmezoConnectorClient().ZALMEZO_Login());
                Assert.Contains("uriString", File.ReadAllText(Log).Substring(log.Length));
                Assert.Equal(token, Token());
            }
            finally { File.WriteAllText(Ini, ini); }
        }

        [Fact]
        public void OverrideDatabaseConfiguration_SonrakiYuklemeVeGirisDigerVeritabanina()
        {
            // schema.sql is split on lines holding only GO, since GO separates batches and is not
            // SQL itself; each batch runs against Zalmezo2.
            foreach (string komut in Regex.Split(File.ReadAllText(Path.Combine(Ortam.Kok, "ZalmezoConnectorService/sql/schema.sql")), @"^\s*GO\s*$", RegexOptions.Multiline))
                Ortam.VeritabaniSorgu("Zalmezo2", komut);
            // The copy's address is the first row's with a suffix added, and it logs in as alici.
            Ortam.VeritabaniSorgu("Zalmezo2", "INSERT INTO ENTEGRATOR (ortam, wsadres, wsuser, wspassword) VALUES (@p0, @p1, @p2, @p3)",
                "TEST", Ortam.Sorgu("SELECT wsadres FROM ENTEGRATOR").Single()[0] + "ikinci", "alici", "Alici.123");
            object token = Token();
            ZalmezoConnectorClient client = new ZalmezoConnectorClient();

            client.OverrideDatabaseConfiguration(Ortam.Sunucu, "Zalmezo2", "sa", "sa");
            // After the override, the configuration is loaded again from the named table before
            // logging in.
            client.Load_CompanyConfiguration("ENTEGRATOR");
            string yeni = client.ZALMEZO_Login();

            // The new token lands in Zalmezo2 while the main database keeps its old one.
            Assert.Equal(new object[] { yeni, "alici" }, Ortam.VeritabaniSorgu("Zalmezo2", "SELECT token, wsuser FROM ENTEGRATOR").Single());
            Assert.Equal(token, Token());
        }
    }
}
