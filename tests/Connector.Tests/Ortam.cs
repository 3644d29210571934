/*
 * Starts the SqlServer and ZalmezoService programs from the stubs folder as dotnet child processes
 * on free loopback ports. It loads the connector schema and the ENTEGRATOR seed into the Zalmezo
 * database, points the ENTEGRATOR row at the service, and writes the INI file that the connector
 * reads from its assembly folder. Each test class using it as a class fixture gets a fresh run,
 * because the temp folder, SQL data included, is deleted first. Sorgu and VeritabaniSorgu give
 * tests direct SQL access, and Dispose kills the child processes. Ports and folders sit in static
 * fields, so a new fixture replaces the previous one's values.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Zalmezo.Connector.Service;

namespace Connector.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (schema and entegrator.sql loaded) and the integrator's service
    /// stand-in on free ports, and writes integrator_config.ini for the connector to read.
    /// </summary>
    public sealed class Ortam : IDisposable
    {
        // New ports for each test class's fixture: its own stand-ins and connection pool.
        static int SqlPort, WsPort;
        /// <summary>
        /// The host,port form that SqlClient connection strings take.
        /// </summary>
        public static string Sunucu => "127.0.0.1," + SqlPort;
        /// <summary>
        /// The solution root the constructor finds; tests use it to reach repository files such as
        /// schema.sql.
        /// </summary>
        public static string Kok;
        /// <summary>
        /// Named by process id, so separate test processes do not share files.
        /// </summary>
        public static readonly string Klasor = Path.Combine(Path.GetTempPath(), "Connector.Tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Gelen = Path.Combine(Klasor, "Gelen"), Giden = Path.Combine(Klasor, "Giden");
        readonly List<Process> surecler = new List<Process>();

        public Ortam()
        {
            // Starting clean drops the previous fixture's SQL data and the files it downloaded.
            if (Directory.Exists(Klasor)) Directory.Delete(Klasor, true);
            SqlPort = BosPort(); WsPort = BosPort();
            // bin is the test output folder; its parent's name (Debug in bin/Debug/net10.0) is
            // reused to find the other programs' builds, and the loop below walks up from bin
            // until it finds All.sln, throwing if it reaches the top.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), kok = bin, yapi = new DirectoryInfo(bin).Parent.Name;
            while (!File.Exists(Path.Combine(kok, "All.sln"))) kok = Path.GetDirectoryName(kok) ?? throw new InvalidOperationException("All.sln yok: " + bin);
            Kok = kok;
            // Quotes each path so that a folder with spaces stays one dotnet argument.
            string Yol(string p) => "\"" + Path.Combine(kok, p) + "\"";
            // SQL starts first because every later step queries it; both scripts run against
            // Zalmezo in the given order, schema before the ENTEGRATOR rows.
            Baslat(Yol($"stubs/SqlServer/bin/{yapi}/net10.0/SqlServer.dll") + $" --port {SqlPort} --data \"{Klasor}/sql\"" +
                " --sql Zalmezo=" + Yol("ZalmezoConnectorService/sql/schema.sql") + " --sql Zalmezo=" + Yol("stubs/ZalmezoService/entegrator.sql"));
            Baslat(Yol($"stubs/ZalmezoService/bin/{yapi}/net10.0/ZalmezoService.dll") + $" --port {WsPort}");
            // Sets every ENTEGRATOR row's address to https on the service's port.
            Sorgu("UPDATE ENTEGRATOR SET wsadres = @p0", $"https://localhost:{WsPort}/");
            // Ortam=TEST selects the seeded row, and the DatabaseTable section names the tables
            // the tests query.
            File.WriteAllText(Path.Combine(Tools.ExecutingAssemblyLocation, "integrator_config.ini"),
                $"[Environment]\nOrtam=TEST\nGelenTempDir={Gelen}\nGidenTempDir={Giden}\nToken=no\nTraceLog=no\n" +
                $"[DatabaseServer]\nServerName=127.0.0.1,{SqlPort}\nDatabaseName=Zalmezo\nDatabaseUser=sa\nDatabasePassword=sa\n" +
                "[DatabaseTable]\nEntegratorFaturaTablosu=FATURA\nEntegratorTablosu=ENTEGRATOR\nGibUserGBTablosu=GIBUSER_GB\nGibUserPKTablosu=GIBUSER_PK\n");
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose a free port, which is read back and released for a
        /// child process to take.
        /// </summary>
        static int BosPort()
        {
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            return port;
        }

        /// <summary>
        /// Runs dotnet and blocks until the child prints a line starting with "listening on".
        /// </summary>
        void Baslat(string arguman)
        {
            Process p = Process.Start(new ProcessStartInfo("dotnet", arguman) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            surecler.Add(p);
            ManualResetEventSlim hazir = new ManualResetEventSlim();
            StringBuilder hata = new StringBuilder();
            p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("listening on")) hazir.Set(); };
            // Error lines arrive on another thread, hence the lock.
            p.ErrorDataReceived += (s, e) => { lock (hata) hata.AppendLine(e.Data); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            // Waits in 200 ms slices; after 301 slices (about 60 seconds), or as soon as the child
            // exits, every process started so far is killed and the collected stderr goes into the
            // exception.
            for (int i = 0; !hazir.Wait(200); i++)
                if (p.HasExited || i > 300)
                {
                    // Waiting for the exit lets the asynchronous readers finish, so hata holds the
                    // full error output.
                    if (p.HasExited) p.WaitForExit();
                    Dispose();
                    throw new InvalidOperationException("dotnet " + arguman + " başlamadı: " + hata);
                }
        }

        /// <summary>The rows of a query on the connector's database; @p0, @p1… take the values.</summary>
        public static List<object[]> Sorgu(string sql, params object[] degerler) => VeritabaniSorgu("Zalmezo", sql, degerler);

        public static List<object[]> VeritabaniSorgu(string veritabani, string sql, params object[] degerler)
        {
            using (SqlConnection baglanti = new SqlConnection($"Server={Sunucu};Database={veritabani};User Id=sa;Password=sa;"))
            {
                baglanti.Open();
                SqlCommand komut = new SqlCommand(sql, baglanti);
                for (int i = 0; i < degerler.Length; i++) komut.Parameters.AddWithValue("@p" + i, degerler[i]);
                List<object[]> satirlar = new List<object[]>();
                using (SqlDataReader okuyucu = komut.ExecuteReader())
                    while (okuyucu.Read())
                    {
                        object[] satir = new object[okuyucu.FieldCount];
                        okuyucu.GetValues(satir);
                        satirlar.Add(satir);
                    }
                return satirlar;
            }
        }

        public void Dispose()
        {
            // Kills only the processes still running, and releases each handle.
            foreach (Process p in surecler) { if (!p.HasExited) p.Kill(); p.Dispose(); }
        }
    }
}
