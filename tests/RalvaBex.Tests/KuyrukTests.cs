/*
 * Runs the service form's queue against a real SQL Server process that a shared fixture starts on
 * a free local port. Each test writes settings to the registry, opens frmServis, and inserts rows
 * into YazarkasaModel. It then fires the form's private timer handler by hand and checks the text
 * that tick appended to the log. It also checks what the Inpos and Hugin device classes recorded
 * and the CevapKodu written back to each row. The fixture is built once for the class, and each
 * test's constructor empties the queue table first.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dapper;
using Inpos;
using Tiger;
using Xunit;

namespace RalvaBex.Tests
{
    /// <summary>The SQL Server stand-in on a free port, database RalvaBex made from sql/schema.sql.</summary>
    public sealed class SqlSunucu : IDisposable
    {
        /// <summary>
        /// The server address is "host,port", the form SQL Server uses; the constructor splits on
        /// the comma to pass the port alone to the server process.
        /// </summary>
        public readonly string Sunucu = "127.0.0.1," + BosPort();
        readonly string klasor = Path.Combine(Path.GetTempPath(), "ralvabex-" + Guid.NewGuid().ToString("N"));
        readonly Process islem = new Process();

        public SqlSunucu()
        {
            // The stand-in is built in this assembly's configuration (tests/RalvaBex.Tests/bin/<Configuration>/net48).
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'), kok = Path.GetFullPath(Path.Combine(bin, "../../../../.."));
            // The configuration folder name is taken from the directory above net48, so a Debug
            // test run starts the Debug build of the server.
            islem.StartInfo = new ProcessStartInfo("dotnet", string.Format("\"{0}/stubs/SqlServer/bin/{1}/net10.0/SqlServer.dll\" --port {2} --data \"{3}\" --sql \"RalvaBex={0}/RalvaBex/sql/schema.sql\"", kok, Path.GetFileName(Path.GetDirectoryName(bin)), Sunucu.Split(',')[1], klasor)) { UseShellExecute = false, RedirectStandardOutput = true };
            ManualResetEventSlim hazir = new ManualResetEventSlim();
            // Readiness is signalled only by a stdout line starting with "listening"; the handler
            // runs on the reader's thread, hence the event rather than a plain flag.
            islem.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("listening")) hazir.Set(); };
            islem.Start();
            islem.BeginOutputReadLine();
            // After 30 seconds with no such line the fixture fails, so every test in the class
            // fails instead of hanging.
            if (!hazir.Wait(30000)) throw new InvalidOperationException("SqlServer başlamadı");
        }
        public static int BosPort()
        {
            // Binding port 0 makes the OS pick an unused port; the listener is stopped at once so
            // the caller can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
        public SqlConnection Baglanti()
        {
            return new SqlConnection("Data Source=" + Sunucu + ";Initial Catalog=RalvaBex;User ID=sa;Password=x");
        }
        public void Dispose()
        {
            islem.Kill();
            // The data folder is deleted only after the process has exited.
            islem.WaitForExit();
            Directory.Delete(klasor, true);
        }
    }

    public class KuyrukTests : IClassFixture<SqlSunucu>
    {
        /// <summary>
        /// SU's Tutar is 20 = 5×4, while CAY's Tutar is 0; the Hugin test still expects a total of
        /// 45, which counts CAY as 15×2 = 30 (20 + 30 − 5 discount).
        /// </summary>
        const string ikiSatir = @"[{""UrunAdi"":""SU"",""KdvOran"":1,""Fiyat"":5.00,""Miktar"":4,""Tutar"":20.00,""KisimNo"":1},{""UrunAdi"":""CAY"",""KdvOran"":10,""Fiyat"":15.00,""Miktar"":2,""Tutar"":0,""KisimNo"":2}]";
        /// <summary>
        /// These names serve both as registry keys for Reg.Oku and, prefixed with "txt", as the
        /// form's text box field names.
        /// </summary>
        static readonly string[] sqlAyar = { "SQLSunucu", "SQLKullanici", "SQLParola", "SQLData" };
        readonly SqlSunucu sql;

        public KuyrukTests(SqlSunucu sql)
        {
            this.sql = sql;
            // xUnit builds a new instance per test, so each test starts with an empty queue and
            // Cevaplar sees only its own rows.
            using (SqlConnection con = sql.Baglanti()) con.Execute("delete from YazarkasaModel");
        }
        frmServis Ac(params string[] ayar)
        {
            // The SQL pairs come after the caller's pairs, and Servis.Ac writes them in order, so
            // every test points at this fixture's database.
            return Servis.Ac(ayar.Concat(new[] { "SQLSunucu", sql.Sunucu, "SQLKullanici", "sa", "SQLParola", "x", "SQLData", "RalvaBex" }).ToArray());
        }
        /// <summary>Queues one row (none for null), runs one timer tick and returns what the tick logged.</summary>
        string Isle(frmServis frm, string fisNo, decimal iskonto = 0, string satirlar = "[]")
        {
            if (fisNo != null)
                using (SqlConnection con = sql.Baglanti())
                    con.Execute("insert into YazarkasaModel (FisNo, Iskonto, Satirlar, OdemeTipi) values (@fisNo, @iskonto, @satirlar, 0)", new { fisNo, iskonto, satirlar });
            // Only the log text added after this length is returned, so each call sees just its
            // own tick's output.
            int once = Servis.Kayit(frm).Length;
            // timer1 is disabled when the form opens, so ticks happen only here, one per call.
            typeof(frmServis).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            return Servis.Kayit(frm).Substring(once);
        }
        string[] Cevaplar()
        {
            // Rows come back in insertion order; a null entry is a row whose CevapKodu has not
            // been set yet.
            using (SqlConnection con = sql.Baglanti()) return con.Query<string>("select CevapKodu from YazarkasaModel order by Id").ToArray();
        }

        [Fact]
        public void SatisInposaGiderSonraBekleyenYok()
        {
            using (frmServis frm = Ac("Inpos", "True", "InposSeriNo", "AB1234567890"))
            {
                // A receipt left open on the device is cancelled before the sale.
                frm.KasiyerGiris();
                // A sale is opened on the device first, so the queued row meets an open receipt.
                InposExt.StartSale(1000);
                Assert.Contains("Ödeme isteği gönderildi", Isle(frm, "1002", 5, ikiSatir));
                InposEcrSaleItem[] kalemler = InposExt.LastReceiptItems;
                Assert.Equal(new[] { "SU", "CAY" }, kalemler.Select(k => k.name));
                // These prices are the line prices cut by the same ratio as the discount: 45/50 =
                // 0.9, so 5.00 → 4.50 and 15.00 → 13.50, expected here in hundredths.
                Assert.Equal(new ulong[] { 450, 1350 }, kalemler.Select(k => k.unitPrice));
                // The quantities 4 and 2 are expected in thousandths.
                Assert.Equal(new uint[] { 4000, 2000 }, kalemler.Select(k => k.multiplier));
                Assert.Equal(new byte[] { 1, 2 }, kalemler.Select(k => k.section));
                Assert.Equal(PaymentType.Cash, InposExt.LastPayment);
                Assert.Equal(new[] { "OK" }, Cevaplar());
                // With no new row, a tick logs nothing, and LastReceiptItems staying the same
                // array shows no second sale was sent.
                Assert.Equal("", Isle(frm, null));
                Assert.Same(kalemler, InposExt.LastReceiptItems);
            }
        }

        const string limitUstu = @"[{""UrunAdi"":""BUZDOLABI"",""KdvOran"":20,""Fiyat"":7000.00,""Miktar"":1,""Tutar"":0,""KisimNo"":1}]";

        /// <summary>
        /// A row with no line the Inpos sale can take (BELGEKAPAT has none; each line over the sale limit)
        /// leaves no open sale, goes to Hugin and is marked, so the receipt behind it is sold on the next tick.
        /// </summary>
        [Theory]
        [InlineData("BELGEKAPAT", "[]")]
        [InlineData("3004", limitUstu)]
        public void SatilamayacakSatirKuyruguTutmaz(string fisNo, string satirlar)
        {
            using (frmServis frm = Ac("Inpos", "True", "InposSeriNo", "AB1234567890", "Hugin", "True", "HuginIp", "127.0.0.1", "HuginPort", "4444", "HuginSeriNo", "FT1234"))
            {
                if (fisNo == "BELGEKAPAT")
                {
                    // An open Hugin receipt with a paid item is prepared so that the BELGEKAPAT
                    // row has a receipt to close.
                    FiscalPrinter.OpenReceipt();
                    FiscalPrinter.PrintItem("SU", 3, 2.5m, 1);
                    FiscalPrinter.Payment(0, 7.5m);
                }
                Assert.Contains("Hugin belge kapatıldı.", Isle(frm, fisNo, 0, satirlar));
                // The Inpos device must be left idle, or the next receipt's sale at the next tick
                // could not start.
                Assert.Equal(InposEcrState.Idle, frm.InposCihazDurumSor());
                Assert.Equal(new[] { "OK" }, Cevaplar());
                Assert.Contains("Ödeme isteği gönderildi", Isle(frm, "2002", 0, ikiSatir));
                Assert.Equal(new[] { "SU", "CAY" }, InposExt.LastReceiptItems.Select(k => k.name));
                Assert.Equal(new[] { "OK", "OK" }, Cevaplar());
            }
        }

        [Fact]
        public void BasarisizSatisBekler_CihazBaglanincaSatilir()
        {
            using (frmServis frm = Ac("Inpos", "True", "InposSeriNo", "AB1234567890"))
            {
                frm.KasiyerGiris();
                // The device drops and the reconnect fails on a short serial number: the row waits.
                InposExt.Close();
                Servis.Al<TextBox>(frm, "txtInposSeriNo").Text = "AB12";
                // The row stays in the table unanswered; the null asserted next marks it as still
                // waiting.
                Assert.Contains("Satış başlatılamadı", Isle(frm, "1004", 0, ikiSatir));
                Assert.Equal(new string[] { null }, Cevaplar());
                Servis.Al<TextBox>(frm, "txtInposSeriNo").Text = "AB1234567890";
                // A tick with no new row retries the waiting row once the serial number is valid
                // again.
                Assert.Contains("Ödeme isteği gönderildi", Isle(frm, null));
                Assert.Equal(new[] { "OK" }, Cevaplar());
            }
        }

        [Fact]
        public void KomutlarInposa()
        {
            using (frmServis frm = Ac("Inpos", "True", "InposSeriNo", "AB1234567890"))
            {
                // Reports are taken before KasiyerGiris, while the IPTAL case needs an open sale
                // and so follows the login.
                Assert.Contains("X raporu alındı", Isle(frm, "XRAPORU"));
                Assert.Contains("Z raporu alındı", Isle(frm, "ZRAPORU"));
                frm.KasiyerGiris();
                InposExt.StartSale(1000);
                Assert.Contains("Satış iptal edildi.", Isle(frm, "IPTAL"));
                Assert.Equal(InposEcrState.Idle, frm.InposCihazDurumSor());
                // X report, Z report and IPTAL each leave one OK row.
                Assert.Equal(new[] { "OK", "OK", "OK" }, Cevaplar());
            }
        }

        [Fact]
        public void SatisVeKomutlarHugine()
        {
            using (frmServis frm = Ac("Hugin", "True", "HuginIp", "127.0.0.1", "HuginPort", "4444", "HuginSeriNo", "FT1234"))
            {
                Assert.Contains("Hugin belge kapatıldı.", Isle(frm, "1003", 5, ikiSatir));
                Assert.Equal(45m, FiscalPrinter.LastTotal);
                Assert.Contains("Hugin X raporu alındı.", Isle(frm, "XRAPORU"));
                Assert.Contains("Hugin Z raporu alındı.", Isle(frm, "ZRAPORU"));
                FiscalPrinter.OpenReceipt();
                Assert.Contains("Hugin belge iptal edildi.", Isle(frm, "IPTAL"));
                FiscalPrinter.OpenReceipt();
                FiscalPrinter.PrintItem("SU", 3, 2.5m, 1);
                FiscalPrinter.Payment(0, 7.5m);
                Assert.Contains("Hugin belge kapatıldı.", Isle(frm, "BELGEKAPAT"));
                Assert.Equal(7.5m, FiscalPrinter.LastTotal);
                // Five rows were queued: the sale, X, Z, IPTAL and BELGEKAPAT.
                Assert.Equal(Enumerable.Repeat("OK", 5), Cevaplar());
            }
        }

        [Fact]
        public void TestKaydetYalnizSunucuCevaplarsaKaydeder()
        {
            using (frmServis frm = Ac())
            {
                string[] once = sqlAyar.Select(Reg.Oku).ToArray();
                // A freshly chosen free port has nothing listening on it, so the connection test
                // fails.
                Assert.Equal("ERROR, SQL bağlantısı kurulamadı!", TestKaydet(frm, "127.0.0.1," + SqlSunucu.BosPort(), "ali", "p1", "Yok"));
                // A failed test must leave all four registry values unchanged.
                Assert.Equal(once, sqlAyar.Select(Reg.Oku));
                Assert.Equal("OK Bağlantı Başarılı, SQL Ayarları kaydedildi!", TestKaydet(frm, sql.Sunucu, "veli", "p2", "Muhasebe"));
                Assert.Equal(new[] { sql.Sunucu, "veli", "p2", "Muhasebe" }, sqlAyar.Select(Reg.Oku));
            }
        }
        /// <summary>
        /// Fills the SQL boxes and clicks "Test / Kaydet"; a timer in the message box's loop reads its
        /// text (Mono's MessageBoxForm) and closes it.
        /// </summary>
        static string TestKaydet(frmServis frm, params string[] degerler)
        {
            // The values must be given in sqlAyar's order: server, user, password, database.
            for (int i = 0; i < sqlAyar.Length; i++) Servis.Al<TextBox>(frm, "txt" + sqlAyar[i]).Text = degerler[i];
            string metin = null;
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    // The click blocks inside the message box's modal loop, which keeps
                    // dispatching this timer's ticks; ticks before the box opens find nothing and
                    // return.
                    Form mesaj = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (mesaj == null) return;
                    metin = (string)mesaj.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mesaj);
                    // Closing the box ends the modal loop, so Tikla returns and the result can be
                    // read.
                    mesaj.Close();
                };
                t.Start();
                Servis.Tikla(frm, "btnSQLTestKaydet");
            }
            // If no message box opened, this stays null.
            return metin;
        }
    }
}
