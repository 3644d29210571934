/*
 * Opens the service form with Inpos settings and checks connecting, cashier login, key lock, sale,
 * cancel and reports through the form's buttons and methods. Results are read from the form's log,
 * from returned text and from the values InposExt records. Connecting reports a sales limit of
 * 5000, which the last test exceeds on one line.
 */
using System.Collections.Generic;
using System.Linq;
using Inpos;
using Xunit;

namespace RalvaBex.Tests
{
    public class InposTests
    {
        static frmServis Bagli()
        {
            // The serial has 12 characters; the first test shows that a five-character one is
            // refused.
            return Servis.Ac("Inpos", "True", "InposSeriNo", "AB1234567890");
        }

        [Fact]
        public void BaglanirKesilirSicilNoDenetlenir()
        {
            using (frmServis frm = Bagli())
            {
                Assert.Contains("INPOS Bağlandı.", Servis.Kayit(frm));
                Assert.Contains("Satış limiti: 5000", Servis.Kayit(frm));
                // Clicking connect while connected disconnects and sets the button text back to
                // Bağlan; cashier login then fails with ConnectionError.
                Servis.Tikla(frm, "btnInposBaglan");
                Assert.Contains("INPOS Bağlantı kesildi.", Servis.Kayit(frm));
                Assert.Equal("Bağlan", Servis.Al<System.Windows.Forms.Button>(frm, "btnInposBaglan").Text);
                Assert.Contains("Hata: 1 (ConnectionError)", frm.KasiyerGiris());
                // This shorter serial is refused on the next connect.
                Servis.Al<System.Windows.Forms.TextBox>(frm, "txtInposSeriNo").Text = "AB123";
                Servis.Tikla(frm, "btnInposBaglan");
                Assert.Contains("INPOS Cihaz sicil no geçerli değil.", Servis.Kayit(frm));
            }
        }

        [Fact]
        public void KasiyerVeTusKilidi()
        {
            using (frmServis frm = Bagli())
            {
                // Logoff moves the device to CashierLogoff and login moves it back to Idle; the
                // lock buttons set and clear InposExt.KeysBlocked.
                Servis.Tikla(frm, "btnInposKasiyerCikis");
                Assert.Equal(InposEcrState.CashierLogoff, frm.InposCihazDurumSor());
                Servis.Tikla(frm, "btnInposKasiyerGiris");
                Assert.Equal(InposEcrState.Idle, frm.InposCihazDurumSor());
                Servis.Tikla(frm, "btnInposTusKilitle");
                Assert.True(InposExt.KeysBlocked);
                Servis.Tikla(frm, "btnInposTusKilitKaldir");
                Assert.False(InposExt.KeysBlocked);
                Assert.Contains("Kasiyer hesabından çıkıldı.", Servis.Kayit(frm));
                Assert.Contains("Tuş kilidi kaldırıldı", Servis.Kayit(frm));
            }
        }

        [Fact]
        public void SatisIptalVeRaporlar()
        {
            using (frmServis frm = Bagli())
            {
                frm.KasiyerGiris();
                // With a sale open the Z report fails with InvalidState; the cancel button returns
                // the device to Idle, so a second cancel has nothing to cancel and fails.
                InposExt.StartSale(1000);
                Assert.Contains("Z raporu alınamadıHata: 3 (InvalidState)", frm.Rapor(false));
                Servis.Tikla(frm, "btnInposSatisIptal");
                Assert.Equal(InposEcrState.Idle, frm.InposCihazDurumSor());
                Assert.Contains("INPOS satış iptal edilemedi!", frm.SatisIptal());
                // Both reports succeed once no sale is open.
                Servis.Tikla(frm, "btnInposXRapor");
                Servis.Tikla(frm, "btnInposZRapor");
                Assert.Contains("X raporu alındı", Servis.Kayit(frm));
                Assert.Contains("Z raporu alındı", Servis.Kayit(frm));
            }
        }

        [Fact]
        public void SatisTestIskontoyuSatirlaraDagitir()
        {
            using (frmServis frm = Bagli())
            {
                // The test sale is started with the cashier logged off.
                frm.KasiyerCikis();
                Servis.Tikla(frm, "btnSatisTest");
                InposEcrSaleItem[] kalemler = InposExt.LastReceiptItems;
                Assert.Equal(new[] { "EKMEK", "KOLA" }, kalemler.Select(k => k.name));
                // unitPrice × multiplier / 1000 gives each line's amount: EKMEK's 909 comes to
                // 1818, twice its unit price, and KOLA stays 3182, so the lines add up to 5000
                // once the discount is spread over them.
                Assert.Equal(new ulong[] { 909, 3182 }, kalemler.Select(k => k.unitPrice));
                Assert.Equal(new ulong[] { 1818, 3182 }, kalemler.Select(k => k.unitPrice * k.multiplier / 1000));
                Assert.Equal(PaymentType.Cash, InposExt.LastPayment);
                Assert.Contains("Ödeme isteği gönderildi", Servis.Kayit(frm));
            }
        }

        [Fact]
        public void SatisLimitiniAsanSatirAtlanir()
        {
            using (frmServis frm = Bagli())
            {
                // The 6000 TV line is over the 5000 limit, so only EKMEK reaches the receipt and
                // the skip is logged; OdemeTipi 1 ends as a credit card payment.
                List<YzSatirlar> satirlar = new List<YzSatirlar>
                {
                    new YzSatirlar { UrunAdi = "TV", Fiyat = 6000, KdvOran = 20, Miktar = 1 },
                    new YzSatirlar { UrunAdi = "EKMEK", Fiyat = 10, KdvOran = 1, Miktar = 1 }
                };
                frm.InposSat(new YzModel { FisNo = "2", OdemeTipi = 1, SatirlarJson = satirlar });
                Assert.Contains("Satış limitini aştınız", Servis.Kayit(frm));
                Assert.Equal(new[] { "EKMEK" }, InposExt.LastReceiptItems.Select(k => k.name));
                Assert.Equal(PaymentType.CreditCard, InposExt.LastPayment);
            }
        }
    }
}
