/*
 * Drives the fiscal printer through the static FiscalPrinter class. Baglan connects; the report,
 * void, close and sale calls first check the live connection and run through Yap, which turns both
 * a missing connection and any exception into a text starting "Hugin Hata :". Callers tell failure
 * from success only by looking for "Hata" in that text. Status lines go to the frmServis window
 * when it is open and are dropped otherwise, and Gonder reports each sale step there as it
 * happens.
 */
using System;
using System.Windows.Forms;
using Tiger;

namespace RalvaBex
{
    /// <summary>
    /// Hugin Tiger T300 through its connection library. Results are texts that hold "Hata" on
    /// failure.
    /// </summary>
    public static class Hugin
    {
        public static bool Bagli { get { return FiscalPrinter.IsConnected; } }

        public static bool Baglan(string port, string ip, string seriNo)
        {
            try
            {
                // An unparsable port leaves p at 0, which is still passed to Connect.
                int.TryParse(port, out int p);
                FiscalPrinter.Connect(ip, p, seriNo);
            }
            catch (Exception ex)
            {
                // The exception is shown, not rethrown; the return value below then reports
                // whether a connection exists.
                Durumla("Hugin Hata : " + ex.Message, true);
            }
            return Bagli;
        }
        public static string XRapor() { return Yap(() => "Hugin X raporu alındı. " + FiscalPrinter.XReport()); }
        public static string ZRapor() { return Yap(() => "Hugin Z raporu alındı. " + FiscalPrinter.ZReport()); }
        public static string BelgeIptal() { return Yap(() => { FiscalPrinter.VoidReceipt(); return "Hugin belge iptal edildi."; }); }
        public static string BelgeKapat() { return Yap(() => { FiscalPrinter.CloseReceipt(); return "Hugin belge kapatıldı."; }); }

        /// <summary>
        /// Sells the receipt: lines, the discount on the subtotal, the payment (OdemeTipi 0 cash,
        /// else card) of the whole amount, then closes the document. Each step goes to the log.
        /// </summary>
        public static string Gonder(YzModel model)
        {
            string sonuc = Yap(() =>
            {
                FiscalPrinter.OpenReceipt();
                Durumla("Hugin belge açıldı.", false);
                decimal toplam = 0;
                foreach (YzSatirlar satir in model.SatirlarJson)
                {
                    // toplam takes whatever each PrintItem returns, and Discount's result replaces
                    // it; the last value is the amount Payment charges.
                    toplam = FiscalPrinter.PrintItem(satir.UrunAdi, satir.Miktar, satir.Fiyat, satir.KdvOran);
                    Durumla("Hugin satır: " + satir.UrunAdi + " " + satir.Miktar + " x " + satir.Fiyat.ToString("n2") + " KDV %" + satir.KdvOran, false);
                }
                if (model.Iskonto > 0)
                {
                    toplam = FiscalPrinter.Discount(model.Iskonto);
                    Durumla("Hugin iskonto: " + model.Iskonto.ToString("n2") + " TL", false);
                }
                // OdemeTipi 0 maps to payment type 0; every other value, negative ones included,
                // maps to 1.
                FiscalPrinter.Payment(model.OdemeTipi == 0 ? 0 : 1, toplam);
                Durumla("Hugin ödeme: " + toplam.ToString("n2") + " TL " + (model.OdemeTipi == 0 ? "Nakit" : "Kredi Kartı"), false);
                FiscalPrinter.CloseReceipt();
                return "Hugin belge kapatıldı.";
            });
            // Only the final result is marked as an error, by the same "Hata" test callers use.
            Durumla(sonuc, sonuc.Contains("Hata"));
            return sonuc;
        }

        static string Yap(Func<string> islem)
        {
            try
            {
                if (!Bagli) return "Hugin Hata : Cihaz bağlı değil.";
                return islem();
            }
            catch (Exception ex)
            {
                return "Hugin Hata : " + ex.Message;
            }
        }
        static void Durumla(string x, bool hata)
        {
            frmServis frm = (frmServis)Application.OpenForms["frmServis"];
            if (frm != null) frm.Durumla(x, hata);
        }
    }
}
