/*
 * Runs as a tray window that polls a database every timer tick for one pending cash-register job
 * and sends it to an Inpos device, a Hugin device, or both, depending on two checkboxes. AyarCek
 * copies registry settings into the controls, and each edit handler writes its value back. The
 * tick reads one YzModel, picks an action from its FisNo (report, cancel, close or sale) and marks
 * the row OK unless the Inpos sale returned false. An Inpos sale runs through InposSat,
 * InposCihazDurumSor, StartSale, a discount spread, KalemSat and EndSale, sharing the fields
 * timeout, receipt, saleItems and salesActive. The inposClosing and inposBaglandi flags carry
 * connection state between InposBaglan, the connect button and form closing, and every message
 * goes through Durumla.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Inpos;

namespace RalvaBex
{
    public class frmServis : Form
    {
        /// <summary>
        /// IconAyarla replaces this instance with a new one, and Dispose disposes whichever
        /// instance the field holds at that point.
        /// </summary>
        NotifyIcon notifyicon = new NotifyIcon();
        /// <summary>
        /// db.con() is called once for the read and again for the OK update on each tick.
        /// </summary>
        dbHelper db = new dbHelper();
        /// <summary>
        /// InposSat sets receiptNo and zNo back to zero before every StartSale.
        /// </summary>
        InposSaleReceipt receipt;
        /// <summary>
        /// KalemSat sends this buffer in one AddMultipleSaleItems call when its count is nonzero,
        /// and otherwise adds the lines one by one. It sets count back to 0 after either path, so a
        /// filled batch is sent at most once.
        /// </summary>
        InposEcrMultipleSaleItems saleItems = new InposEcrMultipleSaleItems(0);
        /// <summary>
        /// InposBaglan passes this delegate to SetEcrStateCallback after each connection attempt
        /// that gets past Initialize.
        /// </summary>
        Inpos.InposExt.EcrStateChangeCallback StateCallback;
        /// <summary>
        /// Most Inpos calls take this value as their timeout argument; the SaleState call in
        /// KalemSat passes 300 instead.
        /// </summary>
        UInt32 timeout = 5000;
        /// <summary>
        /// The Initialize loop in InposBaglan runs while this is false. InposBaglan sets it true
        /// again on its normal return paths, and FormClosing sets it true before CloseAll.
        /// </summary>
        bool inposClosing = false;
        /// <summary>
        /// Set true only when the sale limit, the last Z time and the device time have all been
        /// read after Initialize. Load and the connect button check it to switch the caption, and
        /// disconnect clears it.
        /// </summary>
        bool inposBaglandi = false;
        /// <summary>
        /// KalemSat sets this when an AddSaleItem call was made and clears it when a line is over
        /// the limit. After a failed KalemSat, InposSat uses it to choose between returning false
        /// and cancelling the sale.
        /// </summary>
        Boolean salesActive = false;
        /// <summary>
        /// Display labels for the Inpos enum values; UnitNames covers each Unit member listed here.
        /// </summary>
        private static readonly Dictionary<Unit, string> UnitNames =
            new Dictionary<Unit, string>()                                                      { { Unit.Adet, "Adet" },
                { Unit.Gram, "Gram" },
                { Unit.Kilogram, "Kilogram" },
                { Unit.Ton, "Ton" },
                { Unit.Mililitre, "Mililitre" },
                { Unit.Litre, "Litre" },
                { Unit.Metre, "Metre" },
                { Unit.Kilometre, "Kilometre" }
            };
        /// <summary>
        /// Display labels for the three invoice types.
        /// </summary>
        private static readonly Dictionary<InvoiceType, string> InvoiceTypeNames =
            new Dictionary<InvoiceType, string>       { { InvoiceType.Fatura, "Fatura" },
                { InvoiceType.EFatura, "E-Fatura" },
                { InvoiceType.EArsivFatura, "E-Arşiv Fatura" }
			};
        /// <summary>
        /// Display labels for the two customer number kinds.
        /// </summary>
        private static readonly Dictionary<CustomerNoType, string> CustomerNoTypeNames =
            new Dictionary<CustomerNoType, string>      { { CustomerNoType.TCKN, "TCKN" },
                { CustomerNoType.VKN, "VKN" },
            };
        /// <summary>
        /// Display labels for the six sale types.
        /// </summary>
        private static readonly Dictionary<InposSaleType, string> SaleTypeNames =
            new Dictionary<InposSaleType, string>       { { InposSaleType.Normal, "Normal" },
                { InposSaleType.Invoiced, "Faturalı" },
                { InposSaleType.Ticket, "Yemek Kartı" },
                { InposSaleType.Advance, "Avans" },
                { InposSaleType.Current, "Cari Hesap" },
                { InposSaleType.Expense, "Gider Pusulası" }
			};
        /// <summary>
        /// Display labels for the three payment types; EndSale in InposSat uses only Cash and
        /// CreditCard.
        /// </summary>
        private static readonly Dictionary<PaymentType, string> PaymentTypeNames =
            new Dictionary<PaymentType, string>       { { PaymentType.Cash, "Nakit" },
                { PaymentType.CreditCard, "Banka/Kredi Kartı" },
                { PaymentType.Ticket, "Yemek Kartı" },
            };
        /// <summary>
        /// Reads the library's last error detail. It returns an empty string for NoneDetail, and
        /// otherwise the numeric value followed by the enum name in parentheses, so every failure
        /// message can append it as is.
        /// </summary>
        public string ErrorDetailString()
        {
            InposExtErrorDetail detail = Inpos.InposExt.ErrorDetail();
            return detail == InposExtErrorDetail.NoneDetail ? "" : "Hata Detayı: " + (int)detail + " (" + detail + ")";
        }
        /// <summary>
        /// InitializeComponent must run before IconAyarla, because a failed icon load reports
        /// through Durumla, which writes to txtLog.
        /// </summary>
        public frmServis()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            DoubleBuffered = true;
            InitializeComponent();
            IconAyarla();

        }
        /// <summary>
        /// Loads favicon.ico from the startup folder once for the form and once for the tray icon.
        /// A missing or unreadable file makes the constructor throw, which is logged here with
        /// false returned; the constructor ignores the result.
        /// </summary>
        private bool IconAyarla()
        {
            try
            {
                Icon = new Icon(Application.StartupPath + "/favicon.ico");
                Text = "RalvaBex";
                notifyicon = new NotifyIcon();
                notifyicon.Text = "RalvaBex";
                notifyicon.Visible = true;
                notifyicon.Icon = new Icon(Application.StartupPath + "\\favicon.ico");
                return true;
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return false;
            }
        }
        /// <summary>
        /// Matches the signature of Durumla so that Invoke can call it back on the control's
        /// thread.
        /// </summary>
        private delegate void LogDelegate(String log, bool hata);
        /// <summary>
        /// Adds a timestamped entry followed by a blank line to txtLog and passes the text to
        /// Log.Yaz. When hata is true the entry is shown in gold.
        /// </summary>
        public void Durumla(string x, bool hata)
        {
            try
            {
                if (txtLog.InvokeRequired)
                {
                    // The log write and the Log.Yaz call run on the UI thread only. Exceptions are
                    // swallowed so that logging never breaks the caller.
                    txtLog.Invoke(new LogDelegate(Durumla), x, hata);
                }
                else
                {
                    // SelectionColor is set before AppendText, so the colour applies only to the
                    // text being added.
                    if (hata)
                        txtLog.SelectionColor = Color.Gold;
                    txtLog.AppendText("# " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + x + "\r\n");
                    txtLog.AppendText("\r\n");
                    // Moving the caret to the end lets ScrollToCaret show the newest entry. The
                    // colour is then reset to ForeColor so that the next entry starts in the
                    // default colour.
                    txtLog.SelectionStart = txtLog.Text.Length;
                    txtLog.SelectionColor = txtLog.ForeColor;
                    txtLog.ScrollToCaret();
                }
                Log.Yaz(x);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Starts minimised to the tray, shows the local IP and loads settings, then connects each
        /// enabled device. Each connect button is disabled while its device connects, so a click
        /// cannot start a second attempt.
        /// </summary>
        private void frmServis_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            this.Hide();
            notifyicon.Visible = true;
            notifyicon.Text = "RalvaBex";
            notifyicon.BalloonTipTitle = "RalvaBex";
            notifyicon.BalloonTipText = "RalvaBex";
            notifyicon.BalloonTipIcon = ToolTipIcon.Info;
            Durumla("IP : " + Fonk.LocalIp(), false);
            // This must come before the checkbox tests, because AyarCek is what sets chbInpos and
            // chbHugin from the registry.
            AyarCek();
            if (chbInpos.Checked)
            {
                btnInposBaglan.Enabled = false;
                InposBaglan();
                if (inposBaglandi)
                {
                    btnInposBaglan.Text = "Bağlantıyı kes.";
                }
                btnInposBaglan.Enabled = true;
            }
            if (chbHugin.Checked)
            {
                btnHuginBaglan.Enabled = false;
                // Hugin.Baglan takes port, IP and serial number in that order, each trimmed; only
                // Hugin.Bagli tells whether it worked.
                Hugin.Baglan(txtHuginPort.Text.Trim(), txtHuginIp.Text.Trim(), txtHuginSeriNo.Text.Trim());
                if (Hugin.Bagli)
                {
                    Durumla("Hugin bağlandı", false);
                }
                btnHuginBaglan.Enabled = true;
            }
        }
        /// <summary>
        /// Fills the SQL, Inpos and Hugin controls from Reg. A value that differs from the
        /// control's current one raises its changed handler, which saves it back and calls AyarCek
        /// again; the nested call assigns the same values, which raise no further events.
        /// </summary>
        private bool AyarCek()
        {
            try
            {
                lblLocalIP.Text = "IP : " + Fonk.LocalIp();

                txtSQLSunucu.Text = Reg.Oku("SQLSunucu");
                txtSQLKullanici.Text = Reg.Oku("SQLKullanici");
                txtSQLParola.Text = Reg.Oku("SQLParola");
                txtSQLData.Text = Reg.Oku("SQLData");
                // OkuAyar returns a bool for the checkbox, while Oku returns text for the text
                // boxes.
                chbInpos.Checked = Reg.OkuAyar("Inpos");

                txtInposSeriNo.Text = Reg.Oku("InposSeriNo");

                chbHugin.Checked = Reg.OkuAyar("Hugin");
                txtHuginSeriNo.Text = Reg.Oku("HuginSeriNo");
                txtHuginIp.Text = Reg.Oku("HuginIp");
                txtHuginPort.Text = Reg.Oku("HuginPort");

                return true;
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return false;
            }
        }
        /// <summary>
        /// Runs only when Inpos is enabled. Setting inposClosing first ends any running Initialize
        /// loop, and a failure of CloseAll is logged and does not stop the form from closing.
        /// </summary>
        private void frmServis_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (chbInpos.Checked)
            {
                inposClosing = true;
                try
                {
                    Inpos.InposExt.CloseAll();
                }
                catch (Exception ex)
                {
                    Durumla(ex.Message.ToString(), true);
                }
            }
        }
        /// <summary>
        /// Uses the button caption as the connection state: "Bağlan" means connect, and any other
        /// caption means disconnect.
        /// </summary>
        private void btnInposBaglan_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked)
            {
                if (btnInposBaglan.Text == "Bağlan")
                {
                    btnInposBaglan.Enabled = false;
                    InposBaglan();
                    if (inposBaglandi)
                    {
                        btnInposBaglan.Text = "Bağlantıyı kes.";
                    }
                    btnInposBaglan.Enabled = true;
                }
                else
                {
                    // Inpos.InposExt.Close is called only when inposClosing was already true
                    // before this click, which is the value InposBaglan leaves on return. The flag
                    // is then forced true and the caption is switched back to "Bağlan".
                    btnInposBaglan.Enabled = false;
                    var x = inposClosing;
                    inposClosing = true;
                    if (x)
                        Inpos.InposExt.Close();
                    inposBaglandi = false;
                    Durumla("INPOS Bağlantı kesildi.", true);
                    btnInposBaglan.Text = "Bağlan";
                    btnInposBaglan.Enabled = true;
                }
            }
            else
            {
                Durumla("INPOS seçili değil", true);
            }
        }
        public InposEcrState InposCihazDurumSor()
        {
            try
            {
                InposEcrState cihazDurum = InposEcrState.Unknown;
                // Any error, or an exception, is reported as Unknown, which InposSat treats as
                // "not in SaleItems" and does not cancel.
                InposExtError durum = Inpos.InposExt.EcrState(timeout, out cihazDurum);
                if (durum == InposExtError.NoError)
                    return cihazDurum;
                else
                    return InposEcrState.Unknown;
            }
            catch (Exception ex)
            {
                // Exceptions here go only to Log.Yaz, not to txtLog.
                Log.Yaz(ex.Message.ToString());
                return InposEcrState.Unknown;
            }
        }
        /// <summary>
        /// Needs a serial of exactly 12 characters; the length is checked before trimming, and the
        /// value is trimmed and upper-cased when sent. On ConnectionError it retries Initialize up
        /// to three more times, 5000 ms apart, blocking the UI thread. For example, a failure then
        /// a success takes one sleep and breaks out. Any other error, or four ConnectionErrors in a
        /// row, logs the error and returns false.
        /// </summary>
        public bool InposBaglan()
        {
            try
            {
                if (txtInposSeriNo.Text.Length != 12)
                {
                    Durumla("INPOS Cihaz sicil no geçerli değil.", true);
                    return false;
                }
                // DoEvents lets pending paint and input messages run before the blocking device
                // calls.
                Application.DoEvents();
                inposClosing = false;
                // The loop body never runs twice: every path inside it either breaks or returns.
                while (!inposClosing)
                {
                    InposExtError ret = Inpos.InposExt.Initialize(1, txtInposSeriNo.Text.Trim().ToUpper(), Fonk.LocalIp(), 59000, 700);
                    if (ret != InposExtError.NoError)
                    {
                        if (ret == InposExtError.ConnectionError)
                        {
                            System.Threading.Thread.Sleep(5000);
                            ret = Inpos.InposExt.Initialize(1, txtInposSeriNo.Text.Trim().ToUpper(), Fonk.LocalIp(), 59000, 700);
                            if (ret == InposExtError.NoError)
                            {
                                Application.DoEvents();
                                break;
                            }
                            if (ret == InposExtError.ConnectionError)
                            {
                                System.Threading.Thread.Sleep(5000);
                                ret = Inpos.InposExt.Initialize(1, txtInposSeriNo.Text.Trim().ToUpper(), Fonk.LocalIp(), 59000, 700);
                                if (ret == InposExtError.NoError)
                                {
                                    Application.DoEvents();
                                    break;
                                }
                                if (ret == InposExtError.ConnectionError)
                                {
                                    System.Threading.Thread.Sleep(5000);
                                    ret = Inpos.InposExt.Initialize(1, txtInposSeriNo.Text.Trim().ToUpper(), Fonk.LocalIp(), 59000, 700);
                                    if (ret == InposExtError.NoError)
                                    {
                                        Application.DoEvents();
                                        break;
                                    }
                                }
                            }
                        }
                        inposClosing = true;
                        Durumla("INPOS Hata: " + (int)ret + " (" + ret + ")\n" + ErrorDetailString(), true);
                        return false;
                    }
                    Application.DoEvents();
                    break;
                }
                // Each read runs only if the one before it succeeded. The limit arrives as an
                // integer and is divided by 100 for display, so 1234500 shows as "12345.00 TL".
                if (!inposClosing)
                {
                    UInt64 salesLimit = 0;
                    int lastZ = 0;
                    int ecrDateTime = 0;
                    InposExtError retLimit = Inpos.InposExt.SaleLimit(timeout, ref salesLimit);
                    if (retLimit == InposExtError.NoError)
                    {
                        retLimit = Inpos.InposExt.LastZDateTime(timeout, ref lastZ);
                        if (retLimit == InposExtError.NoError)
                        { retLimit = Inpos.InposExt.EcrDateTime(timeout, ref ecrDateTime); }
                    }
                    // A failure other than ConnectionError is not logged. The method still returns
                    // true, and only inposBaglandi shows whether the connection was confirmed.
                    if (retLimit != InposExtError.NoError)
                    {
                        if (retLimit == InposExtError.ConnectionError)
                        {
                            Durumla("INPOS bağlantısı kurulamadı : InposConnectionError", true);
                        }
                    }
                    else
                    {
                        String device = "";
                        Inpos.InposExt.ActiveDevice(out device);
                        inposBaglandi = true;
                        Durumla("INPOS Bağlandı." + Environment.NewLine + " Satış limiti: " + string.Format("{0:0.00}", salesLimit / 100.0) + " TL" + Environment.NewLine + " Son Z: " + InposExt.FromUnixTime(lastZ).ToString("dd.MM.yyyy HH:mm:ss") + Environment.NewLine + " Yazarkasa saati: " + InposExt.FromUnixTime(ecrDateTime).ToString("dd.MM.yyyy HH:mm:ss") + Environment.NewLine + " Etkin Cihaz: " + device, false);
                    }
                    // The callback is registered whether or not the three reads succeeded.
                    Inpos.InposExt.SetEcrStateCallback(StateCallback);
                }
                inposClosing = true;
                return true;
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return false;
            }
        }

        /// <summary>
        /// Checked by every settings handler before it calls AyarCek; it starts false, so each
        /// change reloads the settings.
        /// </summary>
        bool _ayarDokunma = false;
        private void chbInpos_CheckedChanged(object sender, EventArgs e)
        {
            Reg.KaydetAyar("Inpos", chbInpos.Checked);
            if (!_ayarDokunma) AyarCek();
        }
        private void txtInposSeriNo_TextChanged(object sender, EventArgs e)
        {
            Reg.Kaydet("InposSeriNo", txtInposSeriNo.Text);
            if (!_ayarDokunma) AyarCek();
        }
        /// <summary>
        /// Sends a fixed two-line cash receipt with a discount of 5 through the same path as a
        /// polled row. The lines total 2×10 + 1×35 = 55 before the discount.
        /// </summary>
        private void btnSatisTest_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked)
            {
                List<YzSatirlar> satirlar = new List<YzSatirlar>();
                satirlar.Add(new YzSatirlar { UrunAdi = "EKMEK", Fiyat = 10, KdvOran = 1, Miktar = 2 });
                satirlar.Add(new YzSatirlar { UrunAdi = "KOLA", Fiyat = 35, KdvOran = 10, Miktar = 1 });
                YzModel model = new YzModel { FisNo = "1", Iskonto = 5, OdemeTipi = 0, SatirlarJson = satirlar };
                InposSat(model);
            }
        }

        /// <summary>
        /// KasiyerGiris, KasiyerCikis, TusKilitle, TusKilitKaldir, SatisIptal and Rapor share one
        /// pattern: one Inpos call, then the same text both logged and returned. Error text carries
        /// the code and ErrorDetailString, and an exception returns "Hata : " with its message.
        /// </summary>
        public string KasiyerGiris()
        {
            try
            {
                InposExtError durum = Inpos.InposExt.Login(timeout);
                if (durum == InposExtError.NoError)
                {
                    Durumla("Kasiyer hesabına girildi.", false);
                    return "Kasiyer hesabına girildi.";
                }
                else
                {
                    Durumla("INPOS Kasiyer hesabına girilemedi. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString(), true);
                    return "INPOS Kasiyer hesabına girilemedi. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString();
                }
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return "Hata : " + ex.Message;
            }
        }
        /// <summary>
        /// Logs the cashier out with the shared timeout; the return text matches the log entry.
        /// </summary>
        public string KasiyerCikis()
        {
            try
            {
                InposExtError durum = Inpos.InposExt.Logout(timeout);
                if (durum == InposExtError.NoError)
                {
                    Durumla("Kasiyer hesabından çıkıldı.", false);
                    return "Kasiyer hesabından çıkıldı.";
                }
                else
                {
                    Durumla("INPOS Kasiyer hesabından çıkılamadı. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString(), true);
                    return "INPOS Kasiyer hesabından çıkılamadı. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString();
                }
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return "Hata : " + ex.Message;
            }
        }
        /// <summary>
        /// Blocks the device keys; this call takes no timeout argument.
        /// </summary>
        public string TusKilitle()
        {
            try
            {
                InposExtError durum = Inpos.InposExt.BlockEcrKeys();
                if (durum == InposExtError.NoError)
                {
                    Durumla("Tuş kilitlendi.", false);
                    return "Tuş kilitlendi";
                }
                else
                {
                    Durumla("INPOS tuş kilitlenemedi. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString(), true);
                    return "INPOS tuş kilitlenemedi!. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString();
                }
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return "Hata : " + ex.Message;
            }
        }
        /// <summary>
        /// Unblocks the device keys; this call takes no timeout argument.
        /// </summary>
        public string TusKilitKaldir()
        {
            try
            {
                InposExtError durum = Inpos.InposExt.UnblockEcrKeys();
                if (durum == InposExtError.NoError)
                {
                    Durumla("Tuş kilidi kaldırıldı", false);
                    return "Tuş kilidi kaldırıldı";
                }
                else
                {
                    Durumla("INPOS tuş kilidi kaldırılamadı! Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString(), true);
                    return "INPOS tuş kilidi kaldırılamadı!. Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString();
                }
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return "Hata : " + ex.Message;
            }
        }
        /// <summary>
        /// Cancels the open sale with the shared timeout. The timer's IPTAL row and the cancel
        /// button both come here.
        /// </summary>
        public string SatisIptal()
        {
            try
            {
                InposExtError durum = Inpos.InposExt.CancelSale(timeout);
                if (durum == InposExtError.NoError)
                {
                    Durumla("Satış iptal edildi.", false);
                    return "Satış iptal edildi.";
                }
                else
                {
                    Durumla("INPOS satış iptal edilemedi! Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString(), true);
                    return "INPOS satış iptal edilemedi! Hata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString();
                }
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return "Hata : " + ex.Message;
            }
        }
        /// <summary>
        /// true runs XReport and false runs ZReport; the letter in the message follows the same
        /// flag.
        /// </summary>
        public string Rapor(bool x)
        {
            try
            {
                InposExtError durum = x ? Inpos.InposExt.XReport() : Inpos.InposExt.ZReport();
                if (durum == InposExtError.NoError)
                {
                    Durumla((x ? "X" : "Z") + " raporu alındı", false);
                    return (x ? "X" : "Z") + " raporu alındı";
                }
                else
                {
                    Durumla((x ? "X" : "Z") + " raporu alınamadıHata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString(), true);
                    return (x ? "X" : "Z") + " raporu alınamadıHata: " + (int)durum + " (" + durum + ")\n" + ErrorDetailString();
                }
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return "Hata : " + ex.Message;
            }
        }
        public bool InposSat(YzModel model)
        {
            try
            {
                // A line with Tutar 0 gets Miktar×Fiyat written back into it, so the discount step
                // below can use it; for example 2×10 gives 20. A line with a nonzero Tutar keeps
                // that value even when it differs from Miktar×Fiyat.
                Decimal toplamTutar = 0;
                if (model != null)
                {
                    if (model.SatirlarJson.Count > 0)
                    {
                        foreach (YzSatirlar satir in model.SatirlarJson)
                        {
                            if (satir.Tutar == 0)
                            {
                                satir.Tutar = satir.Miktar * satir.Fiyat;
                                toplamTutar += satir.Tutar;
                            }
                            else
                            {
                                toplamTutar += satir.Tutar;
                            }
                        }
                    }
                }

                // A logged-off cashier is logged in and the state is read again. A failed login
                // returns false, so the timer leaves the row waiting.
                InposEcrState cihazDurum = InposCihazDurumSor();
                if (cihazDurum == InposEcrState.CashierLogoff)
                {

                    InposExtError durum2 = Inpos.InposExt.Login(timeout);
                    if (durum2 == InposExtError.NoError)
                    {
                        Durumla("Kasiyer hesabına girildi.", false);
                        cihazDurum = InposCihazDurumSor();
                    }
                    else
                    {
                        Durumla("INPOS Kasiyer hesabına girilemedi. Hata: " + (int)durum2 + " (" + durum2 + ")\n" + ErrorDetailString(), true);
                        return false;
                    }
                }

                // The SaleItems state (an open receipt) triggers CancelSale, so the receipt is
                // cleared before StartSale. The cancel result is ignored.
                if (cihazDurum == InposEcrState.SaleItems)
                {
                    Inpos.InposExt.CancelSale(timeout);
                }

                receipt.receiptNo = 0;
                receipt.zNo = 0;
                InposExtError ret;
                ret = Inpos.InposExt.StartSale(timeout);
                // A ConnectionError from StartSale triggers one InposBaglan and one more
                // StartSale; any other error is handled below.
                if (ret == InposExtError.ConnectionError)
                {
                    InposBaglan();
                    ret = Inpos.InposExt.StartSale(timeout);
                }
                if (ret == InposExtError.NoError)
                {
                    Durumla("Satış başladı", false);
                    // Spreads the discount over the lines by their share of the total. A total of
                    // zero makes the share division throw DivideByZeroException, and the catch
                    // turns that into false.
                    if (model.Iskonto > 0)
                    {
                        Durumla("İskonto yapılıyor.. (" + model.Iskonto.ToString("n2") + "TL)", false);
                        foreach (YzSatirlar satir in model.SatirlarJson)
                        {
                            // With the test receipt (20 and 35 of 55, discount 5), the first share
                            // is about 36.36%, so indirim is about 1.82 and Tutar becomes about
                            // 18.18. That gives Fiyat about 9.09 for Miktar 2, and the second line
                            // loses about 3.18.
                            decimal oran = ((satir.Tutar / toplamTutar) * 100);
                            if (oran > 0)
                            {
                                decimal indirim = (model.Iskonto / 100) * oran;
                                decimal tutar = satir.Tutar - indirim;
                                // KalemSat sends Fiyat rather than Tutar, so the unit price is
                                // recomputed so that Fiyat×Miktar equals the discounted Tutar.
                                decimal fiyat = tutar / satir.Miktar;
                                satir.Fiyat = fiyat;
                                satir.Tutar = tutar;
                            }
                        }
                    }
                    Boolean retKalem;
                    retKalem = KalemSat(model.SatirlarJson);
                    if (retKalem)
                    {
                        Durumla("Ödeme isteği gönderiliyor..", false);
                        InposExtError ret2;
                        // OdemeTipi 0 selects cash, and any other value selects credit card.
                        ret2 = Inpos.InposExt.EndSale(model.OdemeTipi == 0 ? Inpos.PaymentType.Cash : Inpos.PaymentType.CreditCard);
                        if (ret2 == InposExtError.NoError)
                        {
                            Durumla("Ödeme isteği gönderildi", false);
                        }
                        else
                        {
                            Durumla("Ödeme bilgisi gönderme başarısız. Hata: " + (int)ret2 + " (" + ret2 + ")\n" + ErrorDetailString(), true);
                            return false;
                        }
                    }
                    else if (salesActive)
                        return false;
                    else
                        // salesActive is false when the receipt has no line or its lines end over the
                        // sale limit. No retry can sell it, so the sale is cancelled and the row goes on.
                        Inpos.InposExt.CancelSale(timeout);
                }
                else
                {
                    Durumla("Satış başlatılamadı. Hata: " + (int)ret + " (" + ret + ")\n" + ErrorDetailString(), true);
                    return false;
                }
                // A failed StartSale, line add or EndSale returns false above, so the timer
                // leaves the row waiting; a receipt with no line to add is cancelled and returns true.
                return true;
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return false;
            }
        }
        /// <summary>
        /// Adds the lines to the open receipt. It returns true only when the last add result is
        /// NoError and salesActive is set.
        /// </summary>
        public bool KalemSat(List<YzSatirlar> satirlar)
        {
            try
            {
                Boolean sonuc = false;
                InposEcrSaleState OldState;
                InposSaleType SaleType = InposSaleType.Normal;
                // The sale type decides the path: an Invoiced sale adds every line with no limit
                // check.
                InposExt.SaleType(timeout, ref SaleType);
                InposSaleReceipt saleReceipt = new InposSaleReceipt();
                salesActive = false;
                InposExtError ret2 = 0;
                InposEcrSaleTotals totals = new InposEcrSaleTotals();
                // totals is passed by ref to SaleState and then to each AddSaleItem, so the limit
                // check starts from the amount already on the receipt.
                Inpos.InposExt.SaleState(300, out OldState, ref totals, ref saleReceipt);
                Int32 sayi = 0;
                if (saleItems.count == 0)
                {
                    UInt64 salesLimit = 0;
                    foreach (YzSatirlar satir in satirlar)
                    {
                        int kisimNo = satir.KisimNo;
                        InposEcrSaleItem saleItem = new InposEcrSaleItem();
                        saleItem.name = satir.UrunAdi;
                        // The price is sent in hundredths and the quantity in thousandths, each
                        // rounded away from zero. For example 9.0909 becomes 909, and Miktar 1.5
                        // becomes 1500.
                        saleItem.unitPrice = (UInt64)Math.Round(satir.Fiyat * 100, MidpointRounding.AwayFromZero);
                        saleItem.multiplier = (UInt32)Math.Round(satir.Miktar * 1000, MidpointRounding.AwayFromZero);
                        saleItem.discountRate = 0;
                        saleItem.discountAmount = 0;
                        // KisimNo is cast to byte, and every line is sent with the Adet unit and
                        // no discount of its own.
                        saleItem.section = (byte)kisimNo;
                        saleItem.unit = Unit.Adet;
                        if (SaleType == InposSaleType.Invoiced)
                        {
                            ret2 = InposExt.AddSaleItem(timeout, ref saleItem, ref totals);
                            salesActive = true;
                        }
                        else
                        {
                            InposExt.SaleLimit(timeout, ref salesLimit);
                            // The line amount is unitPrice×multiplier/1000 in integer arithmetic,
                            // added to the receipt total. For example 909×2000/1000 = 1818. If the
                            // sum passes salesLimit, the line is skipped.
                            if ((saleItem.unitPrice * saleItem.multiplier / 1000ul + totals.totalAmount) > salesLimit)
                            {
                                // An over-limit line clears salesActive, so a later skipped line
                                // cancels the effect of earlier added ones; ret2 keeps the last
                                // add result.
                                if (ret2 != InposExtError.GeneralError)
                                {
                                    salesActive = false;
                                    Durumla("Satış limitini aştınız ürünler eklenemedi. Lütfen Bu ürünler için fatura düzenleyin.", true);
                                    sonuc = false;
                                }
                            }
                            else
                            {
                                ret2 = InposExt.AddSaleItem(timeout, ref saleItem, ref totals);
                                salesActive = true;
                            }
                        }
                    }
                    // ret2 holds only the most recent add result, so an earlier failed line is not
                    // seen here.
                    if (ret2 == InposExtError.NoError)
                        sayi = 1;
                }
                else
                {
                    ret2 = InposExt.AddMultipleSaleItems(timeout, ref saleItems, ref totals);
                    if (ret2 == InposExtError.NoError)
                        sayi = saleItems.count;
                }
                saleItems.count = 0;
                // The non-short-circuit & evaluates both bools; the result is the same as &&.
                if (ret2 == InposExtError.NoError & salesActive)
                {
                    Durumla("Satış kalem(ler)i eklendi." + Environment.NewLine + "Toplam: " + totals.totalAmount + " KDV: " + totals.totalVat + " Tahsilat Tutarı: " + totals.amountToPay + " Kalem: " + totals.itemCount, false);
                    sonuc = true;
                }
                else
                {
                    Durumla("Satış kalem(ler)i eklenemedi. ", true);
                    Durumla("Hata: " + (int)ret2 + " (" + ret2 + ")\n" + ErrorDetailString(), true);
                    sonuc = false;
                }
                return sonuc;
            }
            catch (Exception ex)
            {
                Durumla(ex.Message.ToString(), true);
                return false;
            }
        }
        private void btnInposSatisIptal_Click(object sender, EventArgs e)
        {
            // The InposSat-related buttons act only when Inpos is enabled and ignore the returned
            // text, which has already been logged.
            if (chbInpos.Checked) SatisIptal();
        }
        private void btnInposXRapor_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked) Rapor(true);
        }
        private void btnInposZRapor_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked) Rapor(false);
        }
        private void btnInposKasiyerGiris_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked) KasiyerGiris();
        }
        private void btnInposKasiyerCikis_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked) KasiyerCikis();
        }
        private void btnInposTusKilitle_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked) TusKilitle();
        }
        private void btnInposTusKilitKaldir_Click(object sender, EventArgs e)
        {
            if (chbInpos.Checked) TusKilitKaldir();
        }

        /// <summary>
        /// The test connection string uses only the server, user and password, without txtSQLData.
        /// The four settings are saved only after Open succeeds, and the finally block disposes the
        /// connection on both outcomes.
        /// </summary>
        private void btnSQLTestKaydet_Click(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlConnection baglanti = new System.Data.SqlClient.SqlConnection("Data Source = " + txtSQLSunucu.Text + "; User=" + txtSQLKullanici.Text + "; Password=" + txtSQLParola.Text + "");
            try
            {
                baglanti.Open();
                MessageBox.Show("OK Bağlantı Başarılı, SQL Ayarları kaydedildi!");
                Reg.Kaydet("SQLSunucu", txtSQLSunucu.Text);
                Reg.Kaydet("SQLKullanici", txtSQLKullanici.Text);
                Reg.Kaydet("SQLParola", txtSQLParola.Text);
                Reg.Kaydet("SQLData", txtSQLData.Text);
                if (!_ayarDokunma) AyarCek();
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR, SQL bağlantısı kurulamadı!");
            }
            finally
            {
                baglanti.Dispose();
            }
        }

        /// <summary>
        /// Minimising hides the window and shows the tray icon; double-clicking the icon brings the
        /// window back.
        /// </summary>
        private void frmServis_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == WindowState)
            {
                this.Hide();
                notifyicon.Visible = true;
                notifyicon.Text = "RalvaBex";
                // The double-click handler is removed before it is added, so it is attached once
                // however often the window is minimised.
                notifyicon.MouseDoubleClick -= new MouseEventHandler(MyIcon_MouseDoubleClick);
                notifyicon.MouseDoubleClick += new MouseEventHandler(MyIcon_MouseDoubleClick);
            }
        }
        /// <summary>
        /// Restores the window and hides the tray icon until the next minimise.
        /// </summary>
        private void MyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            notifyicon.Visible = false;
        }
        bool bekle = false;
        /// <summary>
        /// The bekle flag keeps a new tick from starting work while one is still running. It is
        /// reset in finally, so an exception does not stop further processing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!bekle)
            {
                bekle = true;
                try
                {
                    // DB.YazarkasaModel returns one pending row, or null when there is nothing to
                    // do, in which case the tick does nothing.
                    YzModel model = DB.YazarkasaModel(db.con());
                    if (model != null)
                    {
                        // satildi starts true, so reports, cancels and rows handled while Inpos is
                        // disabled are marked OK after one attempt, whatever the device result.
                        bool satildi = true;
                        if (chbInpos.Checked)
                        {
                            // On the Inpos side only XRAPORU, ZRAPORU and IPTAL are special; any
                            // other FisNo, BELGEKAPAT included, goes to InposSat as a sale.
                            if (model.FisNo == "XRAPORU")
                            {
                                Rapor(true);
                            }
                            else if (model.FisNo == "ZRAPORU")
                            {
                                Rapor(false);
                            }
                            else if (model.FisNo == "IPTAL")
                            {
                                SatisIptal();
                            }
                            else
                            {
                                satildi = InposSat(model);
                            }
                        }
                        // When both devices are enabled, the same row is sent to both; Hugin waits
                        // until the Inpos sale of the row has gone through, so a retry prints it once.
                        if (chbHugin.Checked && satildi)
                        {
                            if (model.FisNo == "XRAPORU")
                            {
                                String durum = Hugin.XRapor();
                                // A Hugin result string containing "Hata" is logged in the error
                                // colour.
                                Durumla(durum, (durum.Contains("Hata")));
                            }
                            else if (model.FisNo == "ZRAPORU")
                            {
                                String durum = Hugin.ZRapor();
                                Durumla(durum, (durum.Contains("Hata")));
                            }
                            else if (model.FisNo == "IPTAL")
                            {
                                String durum = Hugin.BelgeIptal();
                                Durumla(durum, (durum.Contains("Hata")));
                            }
                            else if (model.FisNo == "BELGEKAPAT")
                            {
                                String durum = Hugin.BelgeKapat();
                                Durumla(durum, (durum.Contains("Hata")));
                            }
                            else
                            {
                                // Any other FisNo sends the whole model to Hugin.Gonder, with no
                                // result checked here.
                                Hugin.Gonder(model);
                            }
                        }
                        // A failed Inpos sale leaves the row waiting, so the next tick tries it again;
                        // otherwise, as for a receipt with no line the device can take, it is marked OK.
                        // The Id goes into the SQL text through string.Format.
                        if (satildi)
                            DB.Exec(db.con(), string.Format("update YazarkasaModel set CevapKodu = 'OK' where Id = {0}", model.Id));
                    }
                }
                finally
                {
                    bekle = false;
                }
            }
        }

        /// <summary>
        /// The Hugin settings handlers follow the Inpos ones: save the new value to the registry at
        /// once, then reload all settings through AyarCek.
        /// </summary>
        private void chbHugin_CheckedChanged(object sender, EventArgs e)
        {
            Reg.KaydetAyar("Hugin", chbHugin.Checked);
            if (!_ayarDokunma) AyarCek();
        }
        private void txtHuginSeriNo_TextChanged(object sender, EventArgs e)
        {
            Reg.Kaydet("HuginSeriNo", txtHuginSeriNo.Text);
            if (!_ayarDokunma) AyarCek();
        }
        private void txtHuginIp_TextChanged(object sender, EventArgs e)
        {
            Reg.Kaydet("HuginIp", txtHuginIp.Text);
            if (!_ayarDokunma) AyarCek();
        }
        private void txtHuginPort_TextChanged(object sender, EventArgs e)
        {
            Reg.Kaydet("HuginPort", txtHuginPort.Text);
            if (!_ayarDokunma) AyarCek();
        }
        /// <summary>
        /// Mirrors the Load step for Hugin; when Hugin is disabled it only logs a notice.
        /// </summary>
        private void btnHuginBaglan_Click(object sender, EventArgs e)
        {
            if (chbHugin.Checked)
            {
                btnHuginBaglan.Enabled = false;
                Hugin.Baglan(txtHuginPort.Text.Trim(), txtHuginIp.Text.Trim(), txtHuginSeriNo.Text.Trim());
                if (Hugin.Bagli)
                {
                    Durumla("Hugin bağlandı", false);
                }
                btnHuginBaglan.Enabled = true;
            }
            else
            {
                Durumla("Hugin seçili değil", true);
            }
        }

        /// <summary>
        /// The Hugin buttons below call the device whether or not chbHugin is checked.
        /// </summary>
        private void btnHuginBelgeIptal_Click(object sender, EventArgs e)
        {
            String durum = Hugin.BelgeIptal();
            Durumla(durum, (durum.Contains("Hata")));
        }
        private void btnHuginBelgeKapat_Click(object sender, EventArgs e)
        {
            String durum = Hugin.BelgeKapat();
            Durumla(durum, (durum.Contains("Hata")));
        }
        private void btnHuginXRapor_Click(object sender, EventArgs e)
        {
            String durum = Hugin.XRapor();
            Durumla(durum, (durum.Contains("Hata")));
        }
        private void btnHuginZRapor_Click(object sender, EventArgs e)
        {
            String durum = Hugin.ZRapor();
            Durumla(durum, (durum.Contains("Hata")));
        }
        /// <summary>
        /// Sends a fixed two-line receipt straight to Hugin.Gonder with a discount of 2, bypassing
        /// the timer. The button is disabled for the duration of the call.
        /// </summary>
        private void btnHuginSatisTest_Click(object sender, EventArgs e)
        {
            btnHuginSatisTest.Enabled = false;
            List<YzSatirlar> satirlar = new List<YzSatirlar>();
            satirlar.Add(new YzSatirlar { UrunAdi = "SERVİS HİZMETİ", Fiyat = 10, KdvOran = 20, Miktar = 2 });
            satirlar.Add(new YzSatirlar { UrunAdi = "YAZILIM", Fiyat = 2, KdvOran = 20, Miktar = 1 });
            YzModel model = new YzModel { FisNo = "1", Iskonto = 2, OdemeTipi = 0, SatirlarJson = satirlar };
            Hugin.Gonder(model);
            btnHuginSatisTest.Enabled = true;
        }

        /// <summary>
        /// Holds timer1, so disposing it stops the polling timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// notifyicon is not in components, so it is disposed here separately; otherwise the tray
        /// icon could stay after the form is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                notifyicon.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three device and SQL groups and the log box, and wires every event handler
        /// used above. timer1 is created enabled with a 3000 ms interval, so polling starts with no
        /// connect step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServis));
            this.lblLocalIP = new System.Windows.Forms.Label();
            this.chbInpos = new System.Windows.Forms.CheckBox();
            this.txtInposSeriNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInposBaglan = new System.Windows.Forms.Button();
            this.btnSatisTest = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.btnInposKasiyerGiris = new System.Windows.Forms.Button();
            this.btnInposKasiyerCikis = new System.Windows.Forms.Button();
            this.btnInposTusKilitKaldir = new System.Windows.Forms.Button();
            this.btnInposTusKilitle = new System.Windows.Forms.Button();
            this.btnInposSatisIptal = new System.Windows.Forms.Button();
            this.btnInposXRapor = new System.Windows.Forms.Button();
            this.btnInposZRapor = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSQLTestKaydet = new System.Windows.Forms.Button();
            this.txtSQLSunucu = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSQLKullanici = new System.Windows.Forms.TextBox();
            this.txtSQLData = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSQLParola = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtHuginPort = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHuginIp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnHuginBelgeKapat = new System.Windows.Forms.Button();
            this.chbHugin = new System.Windows.Forms.CheckBox();
            this.btnHuginZRapor = new System.Windows.Forms.Button();
            this.txtHuginSeriNo = new System.Windows.Forms.TextBox();
            this.btnHuginXRapor = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnHuginBelgeIptal = new System.Windows.Forms.Button();
            this.btnHuginBaglan = new System.Windows.Forms.Button();
            this.btnHuginSatisTest = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLocalIP
            // 
            this.lblLocalIP.AutoSize = true;
            this.lblLocalIP.Location = new System.Drawing.Point(73, 23);
            this.lblLocalIP.Name = "lblLocalIP";
            this.lblLocalIP.Size = new System.Drawing.Size(50, 15);
            this.lblLocalIP.TabIndex = 0;
            this.lblLocalIP.Text = "Local IP";
            // 
            // chbInpos
            // 
            this.chbInpos.AutoSize = true;
            this.chbInpos.Location = new System.Drawing.Point(17, 22);
            this.chbInpos.Name = "chbInpos";
            this.chbInpos.Size = new System.Drawing.Size(50, 19);
            this.chbInpos.TabIndex = 4;
            this.chbInpos.Text = "Aktif";
            this.chbInpos.UseVisualStyleBackColor = true;
            this.chbInpos.CheckedChanged += new System.EventHandler(this.chbInpos_CheckedChanged);
            // 
            // txtInposSeriNo
            // 
            this.txtInposSeriNo.Location = new System.Drawing.Point(39, 47);
            this.txtInposSeriNo.Name = "txtInposSeriNo";
            this.txtInposSeriNo.Size = new System.Drawing.Size(133, 23);
            this.txtInposSeriNo.TabIndex = 5;
            this.txtInposSeriNo.TextChanged += new System.EventHandler(this.txtInposSeriNo_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "S/N";
            // 
            // btnInposBaglan
            // 
            this.btnInposBaglan.Location = new System.Drawing.Point(16, 76);
            this.btnInposBaglan.Name = "btnInposBaglan";
            this.btnInposBaglan.Size = new System.Drawing.Size(156, 23);
            this.btnInposBaglan.TabIndex = 5;
            this.btnInposBaglan.TabStop = false;
            this.btnInposBaglan.Text = "Bağlan";
            this.btnInposBaglan.UseVisualStyleBackColor = true;
            this.btnInposBaglan.Click += new System.EventHandler(this.btnInposBaglan_Click);
            // 
            // btnSatisTest
            // 
            this.btnSatisTest.Location = new System.Drawing.Point(16, 280);
            this.btnSatisTest.Name = "btnSatisTest";
            this.btnSatisTest.Size = new System.Drawing.Size(156, 23);
            this.btnSatisTest.TabIndex = 6;
            this.btnSatisTest.TabStop = false;
            this.btnSatisTest.Text = "Satış Test";
            this.btnSatisTest.UseVisualStyleBackColor = true;
            this.btnSatisTest.Click += new System.EventHandler(this.btnSatisTest_Click);
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.Black;
            this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtLog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtLog.ForeColor = System.Drawing.Color.Lime;
            this.txtLog.Location = new System.Drawing.Point(598, 0);
            this.txtLog.Margin = new System.Windows.Forms.Padding(2);
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(326, 336);
            this.txtLog.TabIndex = 7;
            this.txtLog.Text = "";
            // 
            // btnInposKasiyerGiris
            // 
            this.btnInposKasiyerGiris.Location = new System.Drawing.Point(16, 163);
            this.btnInposKasiyerGiris.Name = "btnInposKasiyerGiris";
            this.btnInposKasiyerGiris.Size = new System.Drawing.Size(156, 23);
            this.btnInposKasiyerGiris.TabIndex = 8;
            this.btnInposKasiyerGiris.TabStop = false;
            this.btnInposKasiyerGiris.Text = "Kasiyer Giriş";
            this.btnInposKasiyerGiris.UseVisualStyleBackColor = true;
            this.btnInposKasiyerGiris.Click += new System.EventHandler(this.btnInposKasiyerGiris_Click);
            // 
            // btnInposKasiyerCikis
            // 
            this.btnInposKasiyerCikis.Location = new System.Drawing.Point(16, 192);
            this.btnInposKasiyerCikis.Name = "btnInposKasiyerCikis";
            this.btnInposKasiyerCikis.Size = new System.Drawing.Size(156, 23);
            this.btnInposKasiyerCikis.TabIndex = 9;
            this.btnInposKasiyerCikis.TabStop = false;
            this.btnInposKasiyerCikis.Text = "Kasiyer Çıkış";
            this.btnInposKasiyerCikis.UseVisualStyleBackColor = true;
            this.btnInposKasiyerCikis.Click += new System.EventHandler(this.btnInposKasiyerCikis_Click);
            // 
            // btnInposTusKilitKaldir
            // 
            this.btnInposTusKilitKaldir.Location = new System.Drawing.Point(16, 250);
            this.btnInposTusKilitKaldir.Name = "btnInposTusKilitKaldir";
            this.btnInposTusKilitKaldir.Size = new System.Drawing.Size(156, 23);
            this.btnInposTusKilitKaldir.TabIndex = 11;
            this.btnInposTusKilitKaldir.TabStop = false;
            this.btnInposTusKilitKaldir.Text = "Tuş Kilidi Kaldır";
            this.btnInposTusKilitKaldir.UseVisualStyleBackColor = true;
            this.btnInposTusKilitKaldir.Click += new System.EventHandler(this.btnInposTusKilitKaldir_Click);
            // 
            // btnInposTusKilitle
            // 
            this.btnInposTusKilitle.Location = new System.Drawing.Point(16, 221);
            this.btnInposTusKilitle.Name = "btnInposTusKilitle";
            this.btnInposTusKilitle.Size = new System.Drawing.Size(156, 23);
            this.btnInposTusKilitle.TabIndex = 10;
            this.btnInposTusKilitle.TabStop = false;
            this.btnInposTusKilitle.Text = "Tuş Kilitle";
            this.btnInposTusKilitle.UseVisualStyleBackColor = true;
            this.btnInposTusKilitle.Click += new System.EventHandler(this.btnInposTusKilitle_Click);
            // 
            // btnInposSatisIptal
            // 
            this.btnInposSatisIptal.Location = new System.Drawing.Point(16, 105);
            this.btnInposSatisIptal.Name = "btnInposSatisIptal";
            this.btnInposSatisIptal.Size = new System.Drawing.Size(156, 23);
            this.btnInposSatisIptal.TabIndex = 12;
            this.btnInposSatisIptal.TabStop = false;
            this.btnInposSatisIptal.Text = "Satış İptal";
            this.btnInposSatisIptal.UseVisualStyleBackColor = true;
            this.btnInposSatisIptal.Click += new System.EventHandler(this.btnInposSatisIptal_Click);
            // 
            // btnInposXRapor
            // 
            this.btnInposXRapor.Location = new System.Drawing.Point(16, 134);
            this.btnInposXRapor.Name = "btnInposXRapor";
            this.btnInposXRapor.Size = new System.Drawing.Size(70, 23);
            this.btnInposXRapor.TabIndex = 13;
            this.btnInposXRapor.TabStop = false;
            this.btnInposXRapor.Text = "X Rapor";
            this.btnInposXRapor.UseVisualStyleBackColor = true;
            this.btnInposXRapor.Click += new System.EventHandler(this.btnInposXRapor_Click);
            // 
            // btnInposZRapor
            // 
            this.btnInposZRapor.Location = new System.Drawing.Point(102, 134);
            this.btnInposZRapor.Name = "btnInposZRapor";
            this.btnInposZRapor.Size = new System.Drawing.Size(70, 23);
            this.btnInposZRapor.TabIndex = 14;
            this.btnInposZRapor.TabStop = false;
            this.btnInposZRapor.Text = "Z Rapor";
            this.btnInposZRapor.UseVisualStyleBackColor = true;
            this.btnInposZRapor.Click += new System.EventHandler(this.btnInposZRapor_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupBox2.Controls.Add(this.chbInpos);
            this.groupBox2.Controls.Add(this.lblLocalIP);
            this.groupBox2.Controls.Add(this.btnInposZRapor);
            this.groupBox2.Controls.Add(this.txtInposSeriNo);
            this.groupBox2.Controls.Add(this.btnInposXRapor);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnInposSatisIptal);
            this.groupBox2.Controls.Add(this.btnInposBaglan);
            this.groupBox2.Controls.Add(this.btnInposTusKilitKaldir);
            this.groupBox2.Controls.Add(this.btnSatisTest);
            this.groupBox2.Controls.Add(this.btnInposTusKilitle);
            this.groupBox2.Controls.Add(this.btnInposKasiyerGiris);
            this.groupBox2.Controls.Add(this.btnInposKasiyerCikis);
            this.groupBox2.Location = new System.Drawing.Point(201, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 314);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "INPOS M530";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Info;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSQLTestKaydet);
            this.groupBox1.Controls.Add(this.txtSQLSunucu);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSQLKullanici);
            this.groupBox1.Controls.Add(this.txtSQLData);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSQLParola);
            this.groupBox1.Location = new System.Drawing.Point(12, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(172, 198);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SQL";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "Server";
            // 
            // btnSQLTestKaydet
            // 
            this.btnSQLTestKaydet.Location = new System.Drawing.Point(6, 164);
            this.btnSQLTestKaydet.Name = "btnSQLTestKaydet";
            this.btnSQLTestKaydet.Size = new System.Drawing.Size(156, 23);
            this.btnSQLTestKaydet.TabIndex = 23;
            this.btnSQLTestKaydet.TabStop = false;
            this.btnSQLTestKaydet.Text = "Test / Kaydet";
            this.btnSQLTestKaydet.UseVisualStyleBackColor = true;
            this.btnSQLTestKaydet.Click += new System.EventHandler(this.btnSQLTestKaydet_Click);
            // 
            // txtSQLSunucu
            // 
            this.txtSQLSunucu.Location = new System.Drawing.Point(9, 37);
            this.txtSQLSunucu.Name = "txtSQLSunucu";
            this.txtSQLSunucu.Size = new System.Drawing.Size(153, 23);
            this.txtSQLSunucu.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Data";
            // 
            // txtSQLKullanici
            // 
            this.txtSQLKullanici.Location = new System.Drawing.Point(9, 81);
            this.txtSQLKullanici.Name = "txtSQLKullanici";
            this.txtSQLKullanici.Size = new System.Drawing.Size(61, 23);
            this.txtSQLKullanici.TabIndex = 1;
            // 
            // txtSQLData
            // 
            this.txtSQLData.Location = new System.Drawing.Point(9, 126);
            this.txtSQLData.Name = "txtSQLData";
            this.txtSQLData.Size = new System.Drawing.Size(153, 23);
            this.txtSQLData.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "User";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(78, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 15);
            this.label4.TabIndex = 20;
            this.label4.Text = "Pass";
            // 
            // txtSQLParola
            // 
            this.txtSQLParola.Location = new System.Drawing.Point(81, 81);
            this.txtSQLParola.Name = "txtSQLParola";
            this.txtSQLParola.Size = new System.Drawing.Size(81, 23);
            this.txtSQLParola.TabIndex = 2;
            this.txtSQLParola.UseSystemPasswordChar = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Thistle;
            this.groupBox3.Controls.Add(this.txtHuginPort);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtHuginIp);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.btnHuginBelgeKapat);
            this.groupBox3.Controls.Add(this.chbHugin);
            this.groupBox3.Controls.Add(this.btnHuginZRapor);
            this.groupBox3.Controls.Add(this.txtHuginSeriNo);
            this.groupBox3.Controls.Add(this.btnHuginXRapor);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.btnHuginBelgeIptal);
            this.groupBox3.Controls.Add(this.btnHuginBaglan);
            this.groupBox3.Controls.Add(this.btnHuginSatisTest);
            this.groupBox3.Location = new System.Drawing.Point(401, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(191, 314);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Hugin Tiger T300";
            // 
            // txtHuginPort
            // 
            this.txtHuginPort.Location = new System.Drawing.Point(112, 107);
            this.txtHuginPort.Name = "txtHuginPort";
            this.txtHuginPort.Size = new System.Drawing.Size(60, 23);
            this.txtHuginPort.TabIndex = 9;
            this.txtHuginPort.TextChanged += new System.EventHandler(this.txtHuginPort_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(47, 110);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 15);
            this.label8.TabIndex = 19;
            this.label8.Text = "TCP PORT";
            // 
            // txtHuginIp
            // 
            this.txtHuginIp.Location = new System.Drawing.Point(39, 78);
            this.txtHuginIp.Name = "txtHuginIp";
            this.txtHuginIp.Size = new System.Drawing.Size(133, 23);
            this.txtHuginIp.TabIndex = 8;
            this.txtHuginIp.TextChanged += new System.EventHandler(this.txtHuginIp_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 15);
            this.label6.TabIndex = 17;
            this.label6.Text = "IP";
            // 
            // btnHuginBelgeKapat
            // 
            this.btnHuginBelgeKapat.Location = new System.Drawing.Point(16, 193);
            this.btnHuginBelgeKapat.Name = "btnHuginBelgeKapat";
            this.btnHuginBelgeKapat.Size = new System.Drawing.Size(156, 23);
            this.btnHuginBelgeKapat.TabIndex = 15;
            this.btnHuginBelgeKapat.TabStop = false;
            this.btnHuginBelgeKapat.Text = "Belge Kapat";
            this.btnHuginBelgeKapat.UseVisualStyleBackColor = true;
            this.btnHuginBelgeKapat.Click += new System.EventHandler(this.btnHuginBelgeKapat_Click);
            // 
            // chbHugin
            // 
            this.chbHugin.AutoSize = true;
            this.chbHugin.Location = new System.Drawing.Point(17, 22);
            this.chbHugin.Name = "chbHugin";
            this.chbHugin.Size = new System.Drawing.Size(50, 19);
            this.chbHugin.TabIndex = 6;
            this.chbHugin.Text = "Aktif";
            this.chbHugin.UseVisualStyleBackColor = true;
            this.chbHugin.CheckedChanged += new System.EventHandler(this.chbHugin_CheckedChanged);
            // 
            // btnHuginZRapor
            // 
            this.btnHuginZRapor.Location = new System.Drawing.Point(102, 221);
            this.btnHuginZRapor.Name = "btnHuginZRapor";
            this.btnHuginZRapor.Size = new System.Drawing.Size(70, 23);
            this.btnHuginZRapor.TabIndex = 14;
            this.btnHuginZRapor.TabStop = false;
            this.btnHuginZRapor.Text = "Z Rapor";
            this.btnHuginZRapor.UseVisualStyleBackColor = true;
            this.btnHuginZRapor.Click += new System.EventHandler(this.btnHuginZRapor_Click);
            // 
            // txtHuginSeriNo
            // 
            this.txtHuginSeriNo.Location = new System.Drawing.Point(39, 47);
            this.txtHuginSeriNo.Name = "txtHuginSeriNo";
            this.txtHuginSeriNo.Size = new System.Drawing.Size(133, 23);
            this.txtHuginSeriNo.TabIndex = 7;
            this.txtHuginSeriNo.TextChanged += new System.EventHandler(this.txtHuginSeriNo_TextChanged);
            // 
            // btnHuginXRapor
            // 
            this.btnHuginXRapor.Location = new System.Drawing.Point(16, 221);
            this.btnHuginXRapor.Name = "btnHuginXRapor";
            this.btnHuginXRapor.Size = new System.Drawing.Size(70, 23);
            this.btnHuginXRapor.TabIndex = 13;
            this.btnHuginXRapor.TabStop = false;
            this.btnHuginXRapor.Text = "X Rapor";
            this.btnHuginXRapor.UseVisualStyleBackColor = true;
            this.btnHuginXRapor.Click += new System.EventHandler(this.btnHuginXRapor_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "S/N";
            // 
            // btnHuginBelgeIptal
            // 
            this.btnHuginBelgeIptal.Location = new System.Drawing.Point(16, 164);
            this.btnHuginBelgeIptal.Name = "btnHuginBelgeIptal";
            this.btnHuginBelgeIptal.Size = new System.Drawing.Size(156, 23);
            this.btnHuginBelgeIptal.TabIndex = 12;
            this.btnHuginBelgeIptal.TabStop = false;
            this.btnHuginBelgeIptal.Text = "Belge İptal";
            this.btnHuginBelgeIptal.UseVisualStyleBackColor = true;
            this.btnHuginBelgeIptal.Click += new System.EventHandler(this.btnHuginBelgeIptal_Click);
            // 
            // btnHuginBaglan
            // 
            this.btnHuginBaglan.Location = new System.Drawing.Point(16, 135);
            this.btnHuginBaglan.Name = "btnHuginBaglan";
            this.btnHuginBaglan.Size = new System.Drawing.Size(156, 23);
            this.btnHuginBaglan.TabIndex = 5;
            this.btnHuginBaglan.TabStop = false;
            this.btnHuginBaglan.Text = "Bağlan";
            this.btnHuginBaglan.UseVisualStyleBackColor = true;
            this.btnHuginBaglan.Click += new System.EventHandler(this.btnHuginBaglan_Click);
            // 
            // btnHuginSatisTest
            // 
            this.btnHuginSatisTest.Location = new System.Drawing.Point(16, 280);
            this.btnHuginSatisTest.Name = "btnHuginSatisTest";
            this.btnHuginSatisTest.Size = new System.Drawing.Size(156, 23);
            this.btnHuginSatisTest.TabIndex = 6;
            this.btnHuginSatisTest.TabStop = false;
            this.btnHuginSatisTest.Text = "Satış Test";
            this.btnHuginSatisTest.UseVisualStyleBackColor = true;
            this.btnHuginSatisTest.Click += new System.EventHandler(this.btnHuginSatisTest_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, -14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(172, 157);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // frmServis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(924, 336);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtLog);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmServis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RalvaBex Servis";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmServis_FormClosing);
            this.Load += new System.EventHandler(this.frmServis_Load);
            this.Resize += new System.EventHandler(this.frmServis_Resize);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// AyarCek fills this with the local IP from Fonk.LocalIp.
        /// </summary>
        private System.Windows.Forms.Label lblLocalIP;
        /// <summary>
        /// Gates every Inpos action in the timer, on load, on close and in the Inpos buttons.
        /// </summary>
        private System.Windows.Forms.CheckBox chbInpos;
        private System.Windows.Forms.TextBox txtInposSeriNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInposBaglan;
        private System.Windows.Forms.Button btnSatisTest;
        /// <summary>
        /// The log box written by Durumla, with lime text on black and gold for error entries.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Button btnInposKasiyerGiris;
        private System.Windows.Forms.Button btnInposKasiyerCikis;
        private System.Windows.Forms.Button btnInposTusKilitKaldir;
        private System.Windows.Forms.Button btnInposTusKilitle;
        private System.Windows.Forms.Button btnInposSatisIptal;
        private System.Windows.Forms.Button btnInposXRapor;
        private System.Windows.Forms.Button btnInposZRapor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSQLTestKaydet;
        private System.Windows.Forms.TextBox txtSQLSunucu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSQLKullanici;
        private System.Windows.Forms.TextBox txtSQLData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSQLParola;
        /// <summary>
        /// Drives timer1_Tick, the only place that reads pending rows from the database.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtHuginPort;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHuginIp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnHuginBelgeKapat;
        /// <summary>
        /// Gates the Hugin step in the timer and the Hugin connect on load and on click.
        /// </summary>
        private System.Windows.Forms.CheckBox chbHugin;
        private System.Windows.Forms.Button btnHuginZRapor;
        private System.Windows.Forms.TextBox txtHuginSeriNo;
        private System.Windows.Forms.Button btnHuginXRapor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnHuginBelgeIptal;
        private System.Windows.Forms.Button btnHuginBaglan;
        /// <summary>
        /// Bound to btnHuginSatisTest_Click, which sends its fixed test receipt to Hugin.
        /// </summary>
        private System.Windows.Forms.Button btnHuginSatisTest;
    }
}
