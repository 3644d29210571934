using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalvaBex.Tests
{
    /// <summary>
    /// Opens frmServis as Program does (its Load runs), with the given settings written through
    /// Reg first; the SQL poll timer is stopped.
    /// </summary>
    static class Servis
    {
        static readonly string[] ayarlar = { "Inpos", "InposSeriNo", "Hugin", "HuginSeriNo", "HuginIp", "HuginPort" };

        public static frmServis Ac(params string[] degerler)
        {
            foreach (string ad in ayarlar) Reg.Kaydet(ad, "");
            for (int i = 0; i < degerler.Length; i += 2) Reg.Kaydet(degerler[i], degerler[i + 1]);
            frmServis frm = new frmServis();
            Al<Timer>(frm, "timer1").Enabled = false;
            frm.Show();
            return frm;
        }
        public static T Al<T>(frmServis frm, string ad)
        {
            return (T)typeof(frmServis).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }
        public static void Tikla(frmServis frm, string dugme)
        {
            typeof(frmServis).GetMethod(dugme + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
        }
        /// <summary>The log box's text.</summary>
        public static string Kayit(frmServis frm)
        {
            return Al<RichTextBox>(frm, "txtLog").Text;
        }
    }
}
