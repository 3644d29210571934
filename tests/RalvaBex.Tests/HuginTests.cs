/*
 * Opens the service form with Hugin settings and checks what the Hugin buttons and calls write to
 * the form's log or return, including failures with no open document and after a bad port.
 */
using System.Windows.Forms;
using Tiger;
using Xunit;

namespace RalvaBex.Tests
{
    public class HuginTests
    {
        static frmServis Bagli()
        {
            // The settings are passed to Servis.Ac as name and value pairs.
            return Servis.Ac("Hugin", "True", "HuginIp", "127.0.0.1", "HuginPort", "4444", "HuginSeriNo", "FT1234");
        }

        [Fact]
        public void BaglanirBelgeVeRaporlar()
        {
            using (frmServis frm = Bagli())
            {
                Assert.Contains("Hugin bağlandı", Servis.Kayit(frm));
                Servis.Tikla(frm, "btnHuginBelgeKapat");
                // Closing with nothing open logs the device error; opening a receipt directly then
                // makes the X report fail until the cancel button clears it.
                Assert.Contains("Hugin Hata : No open document", Servis.Kayit(frm));
                FiscalPrinter.OpenReceipt();
                Assert.Contains("Hata", Hugin.XRapor());
                Servis.Tikla(frm, "btnHuginBelgeIptal");
                Assert.Contains("Hugin belge iptal edildi.", Servis.Kayit(frm));
                Servis.Tikla(frm, "btnHuginXRapor");
                Servis.Tikla(frm, "btnHuginZRapor");
                Assert.Contains("Hugin X raporu alındı.", Servis.Kayit(frm));
                Assert.Contains("Hugin Z raporu alındı.", Servis.Kayit(frm));
            }
        }

        [Fact]
        public void SatisTest()
        {
            using (frmServis frm = Bagli())
            {
                Servis.Tikla(frm, "btnHuginSatisTest");
                Assert.Contains("Hugin belge kapatıldı.", Servis.Kayit(frm));
                // The form's test sale ends with a total of 20, a discount of 2 and payment type
                // 0.
                Assert.Equal(20m, FiscalPrinter.LastTotal);
                Assert.Equal(2m, FiscalPrinter.LastDiscount);
                Assert.Equal(0, FiscalPrinter.LastPaymentType);
            }
        }

        [Fact]
        public void BagliDegilkenHata()
        {
            using (frmServis frm = Bagli())
            {
                // A non-numeric port makes reconnecting fail and leaves Hugin.Bagli false, after
                // which sending and the Z report return error text.
                Servis.Al<TextBox>(frm, "txtHuginPort").Text = "abc";
                Servis.Tikla(frm, "btnHuginBaglan");
                Assert.False(Hugin.Bagli);
                Assert.Contains("Hugin Hata : Cannot connect", Servis.Kayit(frm));
                Assert.Contains("Hata", Hugin.Gonder(new YzModel()));
                Assert.Contains("Hata", Hugin.ZRapor());
            }
        }
    }
}
