/*
 * Runs each ZalmezoConnectorClient call end to end against the database and service processes that
 * the Ortam fixture starts, and checks both the returned text and what lands in the FATURA,
 * ENTEGRATOR and GIBUSER tables or in the incoming and outgoing folders. Most tests log in, send
 * one or more invoices through ZALMEZO_SendInvoice, and then exercise a later call on them. An
 * invoice sent to the account's own VKN and alias comes back as an incoming one, which gives the
 * incoming-side calls something to act on. Parallel runs are off for the assembly because the
 * fixture keeps its ports and folders in static fields, and both test classes write the same INI
 * file and ENTEGRATOR row.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using Zalmezo.Connector.Service;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Connector.Tests
{
    /// <summary>
    /// Each connector call through ZalmezoConnectorClient, as the calling program uses it, against the
    /// stand-ins; the account is "ornek" (VKN 1234567890), the other party "alici" (VKN 9876543210).
    /// </summary>
    public class ConnectorTests : IClassFixture<Ortam>
    {
        /// <summary>
        /// Ben and BenimPk are the account's own VKN and alias, Alici and AliciPk the other
        /// party's; sending to BenimPk makes the invoice come back as incoming.
        /// </summary>
        const string Ben = "1234567890", BenimPk = "urn:mail:defaultpk@ornek.com.tr", Alici = "9876543210", AliciPk = "urn:mail:defaultpk@alici.com.tr";
        /// <summary>
        /// Shared by every test in the class, so each invoice number made in one run is distinct.
        /// </summary>
        static int sayac;

        /// <summary>
        /// A fixed prefix plus the counter padded to nine digits: the first call ends in 000000001,
        /// giving a 16-character number.
        /// </summary>
        static string No() => "TST2026" + (++sayac).ToString("D9");
        static string Ettn() => Guid.NewGuid().ToString();

        /// <summary>
        /// Each test that needs a session logs in on its own client; the Logout test shows that
        /// later calls on that client depend on the session this login opens.
        /// </summary>
        static ZalmezoConnectorClient Giris()
        {
            ZalmezoConnectorClient client = new ZalmezoConnectorClient();
            client.ZALMEZO_Login();
            return client;
        }

        /// <summary>Three pieces at the given price with 20% KDV.</summary>
        static string Fatura(string no, string ettn, string alici, decimal fiyat = 33.33m) => JObject.FromObject(new
        {
            Fatura = new
            {
                FaturaNO = no, ETTN = ettn, FaturaTarihi = "2026-12-13", Senaryo = "TICARIFATURA",
                Gonderici = new { VKN = Ben, Unvan = "Örnek Satıcı A.Ş." },
                Alici = new { VKN = alici, Unvan = "Örnek Alıcı" },
                Satirlar = new[] { new { UrunAdi = "Kalem", Miktar = 3, Fiyat = fiyat, KdvOrani = 20 } }
            }
        }).ToString();

        /// <summary>
        /// Builds the FaturaAramaKriteri/FaturaGetir request; Icerik is true only when a content
        /// type is given, and with a null type FaturaIcerikTipi is written out as null rather than
        /// left out.
        /// </summary>
        static string Getir(string yon, string tip, string ettn, bool? okundu = null)
        {
            JObject getir = JObject.FromObject(new { Yon = yon, Icerik = tip != null, FaturaIcerikTipi = tip, ETTN = ettn });
            // Okundu is added only when asked for, so other requests carry no Okundu key at all.
            if (okundu != null) getir["Okundu"] = okundu.Value;
            return new JObject(new JProperty("FaturaAramaKriteri", new JObject(new JProperty("FaturaGetir", getir)))).ToString();
        }

        /// <summary>
        /// Single-quoted JSON joined as text, in the same form as the literal requests the tests
        /// pass directly.
        /// </summary>
        static string Durum(string yon, string no) => "{'FaturaDurumu':{'Yon':'" + yon + "','FaturaNO':'" + no + "'}}";

        /// <summary>
        /// Single() fails the test unless exactly one TEST row exists; the row comes back as token,
        /// wsuser, wspassword in that order.
        /// </summary>
        static object[] Entegrator() => Ortam.Sorgu("SELECT token, wsuser, wspassword FROM ENTEGRATOR WHERE ortam = 'TEST'").Single();

        [Fact]
        public void Login_TokenVeKullaniciSaklanir_YanlisSifredeServisHatasiDoner()
        {
            string token = new ZalmezoConnectorClient().ZALMEZO_Login();

            Assert.True(Guid.TryParse(token, out _), token);
            Assert.Equal(new object[] { token, "ornek", "Ornek.123" }, Entegrator());
            // A wrong password returns the service's error XML as text instead of throwing, and
            // the stored token and credentials stay as they were.
            Assert.Contains("<ERROR_SHORT_DES>Kullanıcı adı veya şifre hatalı</ERROR_SHORT_DES>", new ZalmezoConnectorClient().ZALMEZO_Login("ornek", "yanlis"));
            Assert.Equal(new object[] { token, "ornek", "Ornek.123" }, Entegrator());
        }

        [Fact]
        public void Logout_TokenSilinir_OturumKapanir()
        {
            ZalmezoConnectorClient client = Giris();

            // Logout reports true and sets the stored token to NULL, which reads back as
            // DBNull.Value; the same client then gets an invalid-session answer.
            Assert.True(client.ZALMEZO_Logout());
            Assert.Equal(DBNull.Value, Entegrator()[0]);
            Assert.Contains("Oturum geçersiz", client.ZALMEZO_CheckUserByIdentifier(Ben));
        }

        [Fact]
        public void SendInvoice_SatirVeDosyaYazilir_YenidenGonderimSatiriGunceller()
        {
            ZalmezoConnectorClient client = Giris();
            // The query finds the row by ETTN (uuid), so the resend below has to update that row:
            // a second row would make Single() fail.
            string no = No(), ettn = Ettn(), sorgu = "SELECT odenecektutar, faturano, yon, gonderici_vkn, alici_vkn, alici_unvan, posta_kutusu, statu FROM FATURA WHERE uuid = @p0";

            Assert.Contains(ettn, client.ZALMEZO_SendInvoice(Fatura(no, ettn, Alici), AliciPk, false));
            // The expected total 119.99 is 3 × 33.33 = 99.99 plus 20% tax of 19.998 taken as
            // 20.00; yon 1 marks the outgoing side, and posta_kutusu keeps the alias passed to the
            // call.
            Assert.Equal(new object[] { 119.99m, no, 1, Ben, Alici, "Örnek Alıcı", AliciPk, "SUCCEED -  Fatura alıcıya ulaştı" }, Ortam.Sorgu(sorgu, ettn).Single());
            // Outgoing XML files are named by ETTN, unlike incoming ones, which are named by
            // invoice number.
            Assert.True(File.Exists(Path.Combine(Ortam.Giden, ettn + ".xml")));

            // Sent again with a corrected number: the row with the ETTN takes the new number and total.
            string yeniNo = No();
            client.ZALMEZO_SendInvoice(Fatura(yeniNo, ettn, Alici, 10m), AliciPk, false);
            // At price 10 the total is 3 × 10 = 30 plus 6 tax, so 36.
            Assert.Equal(new object[] { 36m, yeniNo }, Ortam.Sorgu(sorgu, ettn).Single().Take(2));
        }

        [Fact]
        public void SendInvoice_KayitliOlmayanAliciServisHatasiDoner_SatirYazilmaz()
        {
            string ettn = Ettn();

            // An unregistered VKN and alias return the service's error text and leave no FATURA
            // row for the ETTN.
            Assert.Contains("Alıcı e-fatura kullanıcısı değil", Giris().ZALMEZO_SendInvoice(Fatura(No(), ettn, "5555555555"), "urn:mail:yok", false));
            Assert.Empty(Ortam.Sorgu("SELECT id FROM FATURA WHERE uuid = @p0", ettn));
        }

        [Fact]
        public void GetInvoice_KendineGonderilenGelenOlarakYazilir_PdfVeZipDosyaOlur()
        {
            ZalmezoConnectorClient client = Giris();
            string no = No(), ettn = Ettn();
            // Sent to the account itself, so it can be fetched back as incoming.
            client.ZALMEZO_SendInvoice(Fatura(no, ettn, Ben), BenimPk, false);
            // The stored row becomes another sender's invoice that has the same number.
            string baska = Ettn();
            // With the outgoing row moved to a new uuid, the fetch below cannot reuse it and has
            // to write its own row for the ETTN.
            Ortam.Sorgu("UPDATE FATURA SET uuid = @p1 WHERE uuid = @p0", ettn, baska);

            // The fetch writes the XML to the incoming folder under the invoice number and adds a
            // row with yon 2 and the same 119.99 total, while the moved row keeps yon 1.
            Assert.Contains(ettn, client.ZALMEZO_GetInvoice(Getir("GELEN", "XML", ettn)));
            Assert.Contains(ettn, File.ReadAllText(Path.Combine(Ortam.Gelen, no + ".xml")));
            Assert.Equal(new object[] { 2, 119.99m }, Ortam.Sorgu("SELECT yon, odenecektutar FROM FATURA WHERE uuid = @p0", ettn).Single());
            Assert.Equal(1, Ortam.Sorgu("SELECT yon FROM FATURA WHERE uuid = @p0", baska).Single()[0]);

            // PDF and ZIP requests write files beside the XML under the same number; the ZIP holds
            // the XML named by ETTN.
            client.ZALMEZO_GetInvoice(Getir("GELEN", "PDF", ettn));
            client.ZALMEZO_GetInvoice(Getir("GELEN", "ZIP", ettn));
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(Ortam.Gelen, no + ".pdf")));
            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(Ortam.Gelen, no + ".zip")))
                Assert.Contains(ettn + ".xml", zip.Entries.Select(e => e.Name));

            // Without Yon the call returns exactly this message instead of a result.
            Assert.Equal("Fatura yönü belirtilmeden istek gönderilemez.", client.ZALMEZO_GetInvoice("{'FaturaAramaKriteri':{'FaturaGetir':{'Icerik':true}}}"));
            // A limit as a number and a date as a full timestamp.
            Assert.Contains(ettn, client.ZALMEZO_GetInvoice("{'FaturaAramaKriteri':{'FaturaGetir':{'Yon':'GELEN','ETTN':'" + ettn + "','Limit':1,'OlusturmaBaslangicTarihi':'2026-01-01T00:00:00'}}}"));
        }

        [Fact]
        public void GetInvoiceStatus_GidenFaturaninDurumu_YonsuzVeYanlisYonde()
        {
            ZalmezoConnectorClient client = Giris();
            string no = No();
            client.ZALMEZO_SendInvoice(Fatura(no, Ettn(), Alici), AliciPk, false);

            // The outgoing invoice is found by number under GIDEN; the same number under GELEN is
            // not found, since the invoice went to the other party.
            Assert.Contains("\"STATUS\":\"SUCCEED\"", client.ZALMEZO_GetInvoiceStatus(Durum("GIDEN", no)));
            Assert.Contains("Fatura bulunamadı", client.ZALMEZO_GetInvoiceStatus(Durum("GELEN", no)));
            Assert.Equal("Yön belirtilmelidir", client.ZALMEZO_GetInvoiceStatus("{'FaturaDurumu':{'FaturaNO':'" + no + "'}}"));
        }

        [Fact]
        public void MarkInvoice_OkunduOkunmadi_OkunmamisAramasinaYansir()
        {
            ZalmezoConnectorClient client = Giris();
            string no = No(), ettn = Ettn();
            client.ZALMEZO_SendInvoice(Fatura(no, ettn, Ben), BenimPk, false);

            // Marking as read by number makes an unread-only search (Okundu false) return an empty
            // JSON array; unmarking by ETTN brings the invoice back, so either key selects it.
            Assert.Contains("\"RETURN_CODE\":0", client.ZALMEZO_MarkInvoice("{'FaturaOkunduIsaretle':{'FaturaNO':'" + no + "'}}"));
            Assert.Equal("[]", client.ZALMEZO_GetInvoice(Getir("GELEN", null, ettn, false)));
            Assert.Contains("\"RETURN_CODE\":0", client.ZALMEZO_UnMarkInvoice("{'FaturaOkunduIsaretle':{'ETTN':'" + ettn + "'}}"));
            Assert.Contains(ettn, client.ZALMEZO_GetInvoice(Getir("GELEN", null, ettn, false)));
            // An unknown number is reported as not found.
            Assert.Contains("Fatura bulunamadı", client.ZALMEZO_MarkInvoice("{'FaturaOkunduIsaretle':{'FaturaNO':'YOK2026000000001'}}"));
        }

        [Fact]
        public void AcceptRejectInvoice_FaturaNoVeEttnIle_IkinciYanitReddedilir()
        {
            ZalmezoConnectorClient client = Giris();
            // no1 is answered by number and no2 by ETTN, so each key is used once for accept and
            // once for reject.
            string no1 = No(), no2 = No(), ettn2 = Ettn();
            client.ZALMEZO_SendInvoice(Fatura(no1, Ettn(), Ben), BenimPk, false);
            client.ZALMEZO_SendInvoice(Fatura(no2, ettn2, Ben), BenimPk, false);

            Assert.Contains("\"RETURN_CODE\":0", client.ZALMEZO_AcceptInvoice("{'TicariYanit':{'FaturaNO':'" + no1 + "'}}"));
            Assert.Contains("\"RETURN_CODE\":0", client.ZALMEZO_RejectInvoice("{'TicariYanit':{'ETTN':'" + ettn2 + "','ACIKLAMA':'Fiyat hatalı'}}"));
            // The incoming status carries the response: KABUL for the accepted invoice, RED with
            // the ACIKLAMA text as its description for the rejected one.
            Assert.Contains("\"RESPONSE_CODE\":\"KABUL\"", client.ZALMEZO_GetInvoiceStatus(Durum("GELEN", no1)));
            Assert.Contains("\"RESPONSE_CODE\":\"RED\",\"RESPONSE_DESCRIPTION\":\"Fiyat hatalı\"", client.ZALMEZO_GetInvoiceStatus(Durum("GELEN", no2)));

            // A second response of either kind is refused, whichever key names the invoice.
            Assert.Contains("daha önce yanıtlanmış", client.ZALMEZO_AcceptInvoice("{'TicariYanit':{'ETTN':'" + ettn2 + "'}}"));
            Assert.Contains("daha önce yanıtlanmış", client.ZALMEZO_RejectInvoice("{'TicariYanit':{'FaturaNO':'" + no1 + "','ACIKLAMA':'Geç'}}"));
        }

        [Fact]
        public void CancelInvoice_IptalEdilir_IkinciIptalReddedilir()
        {
            ZalmezoConnectorClient client = Giris();
            string no = No(), ettn = Ettn();
            client.ZALMEZO_SendInvoice(Fatura(no, ettn, Alici), AliciPk, false);

            // Cancelling by number turns the outgoing status to CANCELLED; cancelling again, this
            // time by ETTN, is refused.
            Assert.Contains("\"RETURN_CODE\":0", client.ZALMEZO_CancelInvoice("{'FaturaIptal':{'FaturaNO':'" + no + "'}}"));
            Assert.Contains("\"STATUS\":\"CANCELLED\"", client.ZALMEZO_GetInvoiceStatus(Durum("GIDEN", no)));
            Assert.Contains("Fatura iptal edilemez", client.ZALMEZO_CancelInvoice("{'FaturaIptal':{'ETTN':'" + ettn + "'}}"));
        }

        [Fact]
        public void GetUserList_GbVePkTablolariDolar()
        {
            // The call returns an empty string on success; its effect shows in the rows it writes
            // to the two tables.
            Assert.Equal("", Giris().ZALMEZO_GetUserList());

            Assert.Equal(new[] { "1234567890 urn:mail:defaultgb@ornek.com.tr", "9876543210 urn:mail:defaultgb@alici.com.tr" },
                Ortam.Sorgu("SELECT vkn, etiket FROM GIBUSER_GB ORDER BY vkn").Select(r => r[0] + " " + r[1]));
            // Ordered as text, so the 11-digit 12345678901 sorts right after its prefix
            // 1234567890.
            Assert.Equal(new[] { "1111111111", "1234567890", "12345678901", "9876543210" }, Ortam.Sorgu("SELECT vkn FROM GIBUSER_PK ORDER BY vkn").Select(r => r[0]));
        }

        [Fact]
        public void CheckUserByIdentifier_BilinenVeBilinmeyenVkn()
        {
            ZalmezoConnectorClient client = Giris();

            // A known VKN returns a JSON array of its aliases, here the GB one before the PK one;
            // an unknown VKN returns an empty string, not an empty array.
            Assert.Equal(new[] { "urn:mail:defaultgb@alici.com.tr", "urn:mail:defaultpk@alici.com.tr" },
                JArray.Parse(client.ZALMEZO_CheckUserByIdentifier(Alici)).Select(u => (string)u["ALIAS"]));
            Assert.Equal("", client.ZALMEZO_CheckUserByIdentifier("0000000000"));
        }
    }
}
