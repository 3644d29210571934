// Stand-in of the integrator's e-invoice web service (EFaturaZALMEZOPort): SOAP 1.1 over HTTPS on
// localhost, read and written with the connector's own message types. Accounts and the e-invoice
// user registry come from data.json; sessions and the invoices sent are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;

/// <summary>
/// Answers every request through one handler: the SOAPAction header picks the operation, the body's
/// first element is deserialized into the matching request type, and the reply goes back inside a
/// SOAP envelope with status 200. Each request runs under one lock on the invoice list and raises a
/// transaction counter that is echoed in replies and errors. Login issues a GUID session tied to an
/// account, and every other known operation checks that session first. Any exception becomes a
/// status 500 SOAP fault whose detail is a REQUEST_ERRORType carrying the Fault code, or 3 for
/// other errors.
/// </summary>
record Account(string User, string Password, string Vkn);
record Data(Account[] Accounts, GIBUSER[] Users);

class Fatura
{
    public string Id, Uuid, FromVkn, FromAlias, ToVkn, ToAlias, Profile, Currency, Answer, AnswerDesc;
    public DateTime IssueDate, CDate;
    public decimal Payable;
    public byte[] Content;
    public bool EArchive, Cancelled;
    public readonly HashSet<string> ReadBy = new();
}

class Fault(int code, string text, string detail) : Exception(text)
{
    public readonly int Code = code;
    public readonly string Detail = detail;
}

static class Program
{
    const string Tns = "http://tempuri.org/", Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly Dictionary<string, XmlSerializer> Serializers = new();
    static readonly XmlSerializerNamespaces NoNs = new(new[] { XmlQualifiedName.Empty });
    static readonly Dictionary<string, Account> Sessions = new();
    static readonly List<Fatura> Invoices = new();
    static Data data;
    static long txn;

    static int Main(string[] args)
    {
        int port = 8443;
        string cert = Locate("cert/localhost.pfx"), password = "", file = Path.Combine(AppContext.BaseDirectory, "data.json");
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--cert") cert = args[i + 1];
            else if (args[i] == "--cert-password") password = args[i + 1];
            else if (args[i] == "--data") file = args[i + 1];
        }
        if (args.Length % 2 != 0 || !File.Exists(cert))
        {
            Console.Error.WriteLine("usage: ZalmezoService [--port 8443] [--cert cert/localhost.pfx] [--cert-password P] [--data data.json] (setup-cert.sh makes the certificate)");
            return 2;
        }
        data = JsonSerializer.Deserialize<Data>(File.ReadAllText(file), new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip });
        foreach (var u in data.Users) u.REGISTER_TIMESpecified = u.ALIAS_CREATION_TIMESpecified = true;

        var builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(k => k.ListenLocalhost(port, l => { l.Protocols = HttpProtocols.Http1; l.UseHttps(cert, password); }));
        var app = builder.Build();
        app.Run(async ctx =>
        {
            var body = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(body);
            string action = ctx.Request.Headers["SOAPAction"].ToString().Trim('"');
            var (status, answer) = Handle(action, body);
            Console.WriteLine($"{action} -> {status}");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            await ctx.Response.Body.WriteAsync(answer);
        });
        app.Start();
        Console.WriteLine($"listening on https://localhost:{port}/");
        app.WaitForShutdown();
        return 0;
    }

    static string Locate(string rel)
    {
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, rel))) return Path.Combine(d.FullName, rel);
        return rel;
    }

    static (int, byte[]) Handle(string action, MemoryStream body)
    {
        lock (Invoices)
        {
            txn++;
            try
            {
                body.Position = 0;
                var doc = new XmlDocument();
                doc.Load(body);
                var ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("s", Soap);
                var e = doc.SelectSingleNode("/s:Envelope/s:Body/*", ns) as XmlElement ?? throw new Fault(1, "İstek okunamadı", "SOAP gövdesi boş.");
                object answer = action switch
                {
                    "LoginRequest" => Login(Read<LoginRequest>(e)),
                    "LogoutRequest" => Logout(Read<LogoutRequest>(e)),
                    "SendInvoiceRequest" => Send(Read<SendInvoiceRequest>(e)),
                    "GetInvoiceRequest" => Get(Read<GetInvoiceRequest>(e)),
                    "GetInvoiceStatusRequest" => Status(Read<GetInvoiceStatusRequest>(e)),
                    "MarkInvoiceRequest" => Mark(Read<MarkInvoiceRequest>(e)),
                    "SendInvoiceResponseWithServerSignRequest" => Answer(Read<SendInvoiceResponseWithServerSignRequest>(e)),
                    "CancelInvoiceRequest" => Cancel(Read<CancelInvoiceRequest>(e)),
                    "GetUserListBinaryRequest" => UserList(Read<GetUserListBinaryRequest>(e)),
                    "CheckUserRequest" => CheckUser(Read<CheckUserRequest>(e)),
                    _ => throw new Fault(2, "Bilinmeyen işlem", $"'{action}' işlemi desteklenmiyor.")
                };
                return (200, Envelope(w => Write(w, answer)));
            }
            catch (Exception ex)
            {
                var f = ex as Fault ?? new Fault(3, "İstek okunamadı", ex.InnerException?.Message ?? ex.Message);
                return (500, Envelope(w =>
                {
                    w.WriteStartElement("s", "Fault", Soap);
                    w.WriteElementString("faultcode", "s:Client");
                    w.WriteElementString("faultstring", f.Message);
                    w.WriteStartElement("detail");
                    Ser(typeof(REQUEST_ERRORType), null, null).Serialize(w, new REQUEST_ERRORType { INTL_TXN_ID = txn, ERROR_CODE = f.Code, ERROR_SHORT_DES = f.Message, ERROR_LONG_DES = f.Detail });
                }));
            }
        }
    }

    static XmlSerializer Ser(Type t, string root, string ns)
    {
        string key = t.Name + "|" + root + "|" + ns;
        if (!Serializers.TryGetValue(key, out var s))
            Serializers[key] = s = root == null ? new XmlSerializer(t) : new XmlSerializer(t, new XmlRootAttribute(root) { Namespace = ns });
        return s;
    }

    static T Read<T>(XmlElement e) => (T)Ser(typeof(T), typeof(T).Name, Tns).Deserialize(new XmlNodeReader(e));

    // Arrays go out as a wrapper element in tempuri with unqualified items, through the same writer.
    static void Write(XmlWriter w, object o)
    {
        if (o is Array a)
        {
            var (name, item) = o is INVOICE[] ? ("GetInvoiceResponse", "INVOICE") : ("CheckUserResponse", "USER");
            w.WriteStartElement(name, Tns);
            foreach (var x in a) Ser(x.GetType(), item, "").Serialize(w, x, NoNs);
            w.WriteEndElement();
        }
        else Ser(o.GetType(), o.GetType().Name, Tns).Serialize(w, o, NoNs);
    }

    static byte[] Envelope(Action<XmlWriter> body)
    {
        var ms = new MemoryStream();
        using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
        {
            w.WriteStartElement("s", "Envelope", Soap);
            w.WriteStartElement("s", "Body", Soap);
            body(w);
            w.WriteEndDocument();
        }
        return ms.ToArray();
    }

    static Account Session(REQUEST_HEADERType h) =>
        h?.SESSION_ID != null && Sessions.TryGetValue(h.SESSION_ID, out var a) ? a : throw new Fault(10, "Oturum geçersiz", "Geçerli bir SESSION_ID ile giriş yapılmalıdır.");

    static REQUEST_RETURNType Ok() => new() { INTL_TXN_ID = txn, RETURN_CODE = 0 };

    static LoginResponse Login(LoginRequest r)
    {
        var a = data.Accounts.FirstOrDefault(x => x.User == r.USER_NAME && x.Password == r.PASSWORD) ?? throw new Fault(11, "Kullanıcı adı veya şifre hatalı", $"'{r.USER_NAME}' kullanıcısı ile giriş yapılamadı.");
        string id = Guid.NewGuid().ToString();
        Sessions[id] = a;
        return new LoginResponse { SESSION_ID = id };
    }

    static LogoutResponse Logout(LogoutRequest r)
    {
        Session(r.REQUEST_HEADER);
        Sessions.Remove(r.REQUEST_HEADER.SESSION_ID);
        return new LogoutResponse { REQUEST_RETURN = Ok() };
    }

    static bool Registered(string vkn, string alias, string unit) => data.Users.Any(u => u.IDENTIFIER == vkn && u.ALIAS == alias && u.UNIT == unit);

    static SendInvoiceResponse Send(SendInvoiceRequest r)
    {
        var a = Session(r.REQUEST_HEADER);
        if (r.SENDER?.vkn != a.Vkn) throw new Fault(20, "Gönderici hatalı", $"Gönderici VKN '{r.SENDER?.vkn}' oturumdaki hesaba ait değil.");
        if (string.IsNullOrEmpty(r.RECEIVER?.vkn) || r.INVOICE == null || r.INVOICE.Length == 0) throw new Fault(21, "Eksik bilgi", "Alıcı VKN ve en az bir fatura gönderilmelidir.");
        var sent = new List<INVOICE>();
        foreach (var i in r.INVOICE)
        {
            bool earsiv = i.HEADER?.EARCHIVE == true;
            if (!earsiv && !Registered(a.Vkn, r.SENDER.alias, "GB")) throw new Fault(22, "Gönderici birim hatalı", $"'{r.SENDER.alias}' hesabın gönderici birim etiketi değil.");
            if (!earsiv && !Registered(r.RECEIVER.vkn, r.RECEIVER.alias, "PK")) throw new Fault(23, "Alıcı e-fatura kullanıcısı değil", $"{r.RECEIVER.vkn} / '{r.RECEIVER.alias}' kayıtlı bir posta kutusu değil.");
            var ubl = new XmlDocument();
            try { ubl.LoadXml(Encoding.UTF8.GetString(i.CONTENT?.Value ?? Array.Empty<byte>()).TrimStart('\uFEFF')); }
            catch (XmlException ex) { throw new Fault(24, "UBL okunamadı", ex.Message); }
            var ns = new XmlNamespaceManager(ubl.NameTable);
            ns.AddNamespace("inv", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            string V(string path) => ubl.SelectSingleNode("/inv:Invoice/" + path, ns)?.InnerText.Trim();
            string uuid = V("cbc:UUID"), id = V("cbc:ID"), payable = V("cac:LegalMonetaryTotal/cbc:PayableAmount");
            if (string.IsNullOrEmpty(uuid) || payable == null || !DateTime.TryParse(V("cbc:IssueDate"), CultureInfo.InvariantCulture, out var issue))
                throw new Fault(24, "UBL okunamadı", "Faturada UUID, IssueDate ve LegalMonetaryTotal/PayableAmount olmalıdır.");
            var f = Invoices.Find(x => x.Uuid == uuid);
            if (f != null && (f.FromVkn != a.Vkn || f.Answer != null || f.Cancelled)) throw new Fault(25, "ETTN daha önce kullanılmış", $"{uuid} ETTN'li fatura işlem görmüş, yeniden gönderilemez.");
            if (string.IsNullOrEmpty(id))
            {
                id = f?.Id ?? $"ZLM{issue.Year}{Invoices.Count + 1:D9}";
                var e = ubl.SelectSingleNode("/inv:Invoice/cbc:ID", ns) ?? ubl.DocumentElement.InsertBefore(ubl.CreateElement("cbc", "ID", ns.LookupNamespace("cbc")), ubl.SelectSingleNode("/inv:Invoice/cbc:UUID", ns));
                e.InnerText = id;
            }
            else if (Invoices.Any(x => x.Id == id && x.FromVkn == a.Vkn && x.Uuid != uuid)) throw new Fault(26, "Fatura numarası daha önce kullanılmış", $"{id} numaralı fatura başka bir ETTN ile gönderilmiş.");
            if (f == null) Invoices.Add(f = new Fatura());
            f.Id = id; f.Uuid = uuid; f.FromVkn = a.Vkn; f.FromAlias = r.SENDER.alias; f.ToVkn = r.RECEIVER.vkn; f.ToAlias = r.RECEIVER.alias;
            f.Profile = V("cbc:ProfileID"); f.IssueDate = issue.Date; f.CDate = DateTime.Now; f.EArchive = earsiv; f.ReadBy.Clear();
            f.Payable = decimal.Parse(payable, CultureInfo.InvariantCulture);
            f.Currency = ubl.SelectSingleNode("/inv:Invoice/cac:LegalMonetaryTotal/cbc:PayableAmount/@currencyID", ns)?.Value ?? "TRY";
            f.Content = Encoding.UTF8.GetBytes(ubl.OuterXml);
            sent.Add(ToInvoice(f, "OUT", null, a));
        }
        return new SendInvoiceResponse { INVOICE = sent.ToArray(), REQUEST_RETURN = Ok() };
    }

    static (string, string) State(Fatura f) => f.Cancelled ? ("CANCELLED", "Fatura iptal edildi") : ("SUCCEED", "Fatura alıcıya ulaştı");

    static INVOICE ToInvoice(Fatura f, string direction, base64Binary content, Account a)
    {
        var (status, description) = State(f);
        return new INVOICE
        {
            ID = f.Id,
            UUID = f.Uuid,
            CONTENT = content,
            HEADER = new INVOICEHEADER
            {
                DIRECTION = direction, FROM = f.FromAlias, TO = f.ToAlias, PROFILEID = f.Profile, ISSUE_DATE = f.IssueDate,
                PAYABLE_AMOUNT = new AMOUNT { currencyID = f.Currency, Value = f.Payable }, STATUS = status, STATUS_DESCRIPTION = description,
                RESPONSE_CODE = f.Answer, RESPONSE_DESCRIPTION = f.AnswerDesc, FILENAME = f.Uuid + ".xml", CDATE = f.CDate, EARCHIVE = f.EArchive, MARKED = f.ReadBy.Contains(a.Vkn)
            }
        };
    }

    // The account's invoice named by ID (or else UUID), incoming ("IN") and/or outgoing ("OUT").
    static Fatura Find(Account a, INVOICE i, string direction)
    {
        string key = string.IsNullOrEmpty(i?.ID) ? i?.UUID : i.ID;
        return Invoices.FirstOrDefault(f => (key == f.Id || key == f.Uuid)
            && ((direction != "OUT" && f.ToVkn == a.Vkn && !f.EArchive) || (direction != "IN" && f.FromVkn == a.Vkn)))
            ?? throw new Fault(30, "Fatura bulunamadı", $"'{key}' numaralı fatura bulunamadı.");
    }

    static INVOICE[] Get(GetInvoiceRequest r)
    {
        var a = Session(r.REQUEST_HEADER);
        var k = r.INVOICE_SEARCH_KEY ?? new GetInvoiceRequestINVOICE_SEARCH_KEY();
        bool gelen = k.DIRECTION == "IN";
        if (!gelen && k.DIRECTION != "OUT") throw new Fault(31, "Yön hatalı", "DIRECTION IN veya OUT olmalıdır.");
        var found = Invoices.Where(f => (gelen ? f.ToVkn == a.Vkn && !f.EArchive : f.FromVkn == a.Vkn)
            && (!k.CR_START_DATESpecified || f.CDate >= k.CR_START_DATE) && (!k.CR_END_DATESpecified || f.CDate <= k.CR_END_DATE)
            && (!k.START_DATESpecified || f.IssueDate >= k.START_DATE.Date) && (!k.END_DATESpecified || f.IssueDate <= k.END_DATE.Date)
            && (string.IsNullOrEmpty(k.ID) || f.Id == k.ID) && (string.IsNullOrEmpty(k.UUID) || f.Uuid == k.UUID)
            && (string.IsNullOrEmpty(k.FROM) || f.FromAlias == k.FROM) && (string.IsNullOrEmpty(k.TO) || f.ToAlias == k.TO)
            && (!k.READ_INCLUDEDSpecified || k.READ_INCLUDED || !f.ReadBy.Contains(a.Vkn)));
        if (int.TryParse(k.LIMIT, out int limit)) found = found.Take(limit);
        return found.Select(f => ToInvoice(f, k.DIRECTION, r.HEADER_ONLY == "Y" ? null : Content(f, r.INVOICE_CONTENT_TYPE), a)).ToArray();
    }

    static base64Binary Content(Fatura f, INVOICE_CONTENT_TYPE type)
    {
        if (type == INVOICE_CONTENT_TYPE.XML) return new base64Binary { contentType = "application/xml", Value = f.Content };
        if (type == INVOICE_CONTENT_TYPE.PDF) return new base64Binary { contentType = "application/pdf", Value = Pdf(f) };
        return new base64Binary { contentType = "application/zip", Value = Zip((f.Uuid + ".xml", f.Content), (f.Uuid + ".pdf", Pdf(f))) };
    }

    static byte[] Zip(params (string Name, byte[] Data)[] files)
    {
        var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create))
            foreach (var (name, bytes) in files)
                using (var s = zip.CreateEntry(name).Open()) s.Write(bytes);
        return ms.ToArray();
    }

    // A one-page PDF that names the invoice (the real service renders the invoice's own view).
    static byte[] Pdf(Fatura f)
    {
        string text = string.Join(" 0 -18 Td ", new[] { "E-Fatura " + f.Id, "ETTN " + f.Uuid, "Gonderen VKN " + f.FromVkn, "Alici VKN " + f.ToVkn,
            "Tarih " + f.IssueDate.ToString("yyyy-MM-dd"), "Odenecek " + f.Payable.ToString(CultureInfo.InvariantCulture) + " " + f.Currency }
            .Select(t => "(" + t.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj"));
        string stream = "BT /F1 12 Tf 50 780 Td " + text + " ET";
        string[] objects = { "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
            "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Contents 4 0 R/Resources<</Font<</F1 5 0 R>>>>>>",
            $"<</Length {stream.Length}>>stream\n{stream}\nendstream", "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>" };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (int o in offsets) pdf.Append($"{o:D10} 00000 n \n");
        pdf.Append($"trailer\n<</Size {objects.Length + 1}/Root 1 0 R>>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }

    static GetInvoiceStatusResponse Status(GetInvoiceStatusRequest r)
    {
        var f = Find(Session(r.REQUEST_HEADER), r.INVOICE, r.INVOICE?.HEADER?.DIRECTION);
        var (status, description) = State(f);
        return new GetInvoiceStatusResponse
        {
            INVOICE_STATUS = new INVOICE_STATUS
            {
                STATUS = status, STATUS_DESCRIPTION = description, GIB_STATUS_CODE = f.Cancelled ? 1220 : 1300,
                GIB_STATUS_DESCRIPTION = f.Cancelled ? "IPTAL EDILDI" : "BASARIYLA TAMAMLANDI", RESPONSE_CODE = f.Answer, RESPONSE_DESCRIPTION = f.AnswerDesc
            }
        };
    }

    static List<Fatura> FindAll(Account a, INVOICE[] invoices, string direction) =>
        invoices == null || invoices.Length == 0 ? throw new Fault(32, "Fatura belirtilmemiş", "En az bir fatura ID veya UUID ile belirtilmelidir.") : invoices.Select(i => Find(a, i, direction)).ToList();

    static MarkInvoiceResponse Mark(MarkInvoiceRequest r)
    {
        var a = Session(r.REQUEST_HEADER);
        if (r.MARK?.valueSpecified != true) throw new Fault(33, "İşaret belirtilmemiş", "MARK değeri READ veya UNREAD olmalıdır.");
        FindAll(a, r.MARK.INVOICE, null).ForEach(f => { if (r.MARK.value == MarkInvoiceRequestMARKValue.READ) f.ReadBy.Add(a.Vkn); else f.ReadBy.Remove(a.Vkn); });
        return new MarkInvoiceResponse { REQUEST_RETURN = Ok() };
    }

    static SendInvoiceResponseWithServerSignResponse Answer(SendInvoiceResponseWithServerSignRequest r)
    {
        var a = Session(r.REQUEST_HEADER);
        if (r.STATUS != "KABUL" && r.STATUS != "RED") throw new Fault(34, "Yanıt hatalı", "STATUS KABUL veya RED olmalıdır.");
        var list = FindAll(a, r.INVOICE, "IN");
        foreach (var f in list)
        {
            if (f.Profile != "TICARIFATURA") throw new Fault(35, "Faturaya yanıt verilemez", $"{f.Id} bir {f.Profile}; yalnız TICARIFATURA yanıtlanabilir.");
            if (f.Answer != null || f.Cancelled) throw new Fault(36, "Faturaya yanıt verilemez", $"{f.Id} daha önce yanıtlanmış veya iptal edilmiş.");
        }
        list.ForEach(f => { f.Answer = r.STATUS; f.AnswerDesc = string.Join(" ", r.DESCRIPTION ?? Array.Empty<string>()); });
        return new SendInvoiceResponseWithServerSignResponse { REQUEST_RETURN = Ok() };
    }

    static CancelInvoiceResponse Cancel(CancelInvoiceRequest r)
    {
        var list = FindAll(Session(r.REQUEST_HEADER), r.INVOICE, "OUT");
        var done = list.FirstOrDefault(f => f.Cancelled || f.Answer == "KABUL");
        if (done != null) throw new Fault(37, "Fatura iptal edilemez", $"{done.Id} daha önce iptal edilmiş veya alıcı tarafından kabul edilmiş.");
        list.ForEach(f => f.Cancelled = true);
        return new CancelInvoiceResponse { REQUEST_RETURN = Ok() };
    }

    static GetUserListBinaryResponse UserList(GetUserListBinaryRequest r)
    {
        Session(r.REQUEST_HEADER);
        // The registry is split into files of at most 4 users, as a long list comes in several parts.
        var files = data.Users.Chunk(4).Select((part, i) => ($"userlist{i + 1}.xml", Encoding.UTF8.GetBytes(new XElement("GetUserListResponse", new XElement("Items", part.Select(u => new XElement("Item",
            new XElement("IDENTIFIER", u.IDENTIFIER), new XElement("ALIAS", u.ALIAS), new XElement("TITLE", u.TITLE), new XElement("TYPE", u.TYPE),
            new XElement("REGISTER_TIME", u.REGISTER_TIME.ToString("s")), new XElement("UNIT", u.UNIT), new XElement("ALIAS_CREATION_TIME", u.ALIAS_CREATION_TIME.ToString("s")))))).ToString())));
        return new GetUserListBinaryResponse { Item = new base64Binary { contentType = "application/zip", Value = Zip(files.ToArray()) } };
    }

    static GIBUSER[] CheckUser(CheckUserRequest r)
    {
        Session(r.REQUEST_HEADER);
        return data.Users.Where(u => u.IDENTIFIER == r.USER?.IDENTIFIER).ToArray();
    }
}
