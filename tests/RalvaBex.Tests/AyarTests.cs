/*
 * Opens frmServis through Servis.Ac, changes two controls and disposes it; Reg then reads the
 * values back, and an unknown name reads as an empty string and as false.
 */
using System.Windows.Forms;
using Xunit;

namespace RalvaBex.Tests
{
    public class AyarTests
    {
        [Fact]
        public void DegisiklikKaydedilirVeGeriOkunur()
        {
            using (frmServis frm = Servis.Ac())
            {
                Servis.Al<TextBox>(frm, "txtHuginIp").Text = "10.0.0.5";
                Servis.Al<CheckBox>(frm, "chbHugin").Checked = true;
            }
            Assert.Equal("10.0.0.5", Reg.Oku("HuginIp"));
            Assert.True(Reg.OkuAyar("Hugin"));
            Assert.Equal("", Reg.Oku("Yok"));
            Assert.False(Reg.OkuAyar("Yok"));
        }
    }
}
