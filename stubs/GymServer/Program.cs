// Stand-in for the gym's servers (gym service REST API, gym web folder, video links, activation server, SMTP), used by the tests and the start example.
using System.Buffers;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;
using SkiaSharp;
using SmtpServer;
using SmtpServer.Protocol;
using SmtpServer.Storage;
using ZXing;
using ZXing.Common;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    builder.WebHost.UseUrls("http://127.0.0.1:5181");
var app = builder.Build();

var www = Path.GetFullPath(app.Configuration["www"] ?? Path.Combine(AppContext.BaseDirectory, "www")).TrimEnd(Path.DirectorySeparatorChar);
var token = app.Configuration["token"] ?? "YOUR_API_TOKEN";
var smtpPort = int.Parse(app.Configuration["smtp"] ?? "2525");
var gyms = Directory.GetDirectories(www).Select(Path.GetFileName)
    .Where(n => n != "VideoLink" && n != "Activatie").OrderBy(n => n, StringComparer.Ordinal)
    .Select((n, i) => (Name: n, Id: i + 1)).ToList();
var db = new Store();
var mails = new List<Mail>();

var sinks = new SmtpServer.ComponentModel.ServiceProvider();
sinks.Add(new MailSink(mails));
var smtp = new SmtpServer.SmtpServer(new SmtpServerOptionsBuilder().ServerName("localhost")
    .Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, smtpPort))).Build(), sinks);
_ = smtp.StartAsync(app.Lifetime.ApplicationStopping).ContinueWith(t =>
{
    Console.Error.WriteLine($"SMTP on 127.0.0.1:{smtpPort} failed: {t.Exception.GetBaseException().Message}");
    Environment.Exit(1);
}, TaskContinuationOptions.OnlyOnFaulted);

app.Use(async (ctx, next) =>
{
    if (ctx.Request.Path.StartsWithSegments("/api") && ctx.Request.Headers.Authorization.ToString() != "Bearer " + token)
    {
        ctx.Response.StatusCode = 401;
        await ctx.Response.WriteAsJsonAsync(new { message = "Unauthenticated." });
        return;
    }
    await next();
});

static IResult Msg(int status, string message) => Results.Json(new { message }, statusCode: status);

app.MapGet("api/gyms", (HttpRequest r) =>
{
    var name = Req.Q(r, "gym_name");
    var gym = gyms.FirstOrDefault(g => g.Name == name);
    return gym.Name == null ? Msg(404, "Gym does not exist") : Results.Json(new { gym_id = gym.Id, gym_name = gym.Name });
});

app.MapPut("api/sporters", async (HttpRequest r) =>
{
    var body = await Req.Body(r);
    string name = Req.V(body, r, "sporter_name"), email = Req.V(body, r, "sporter_email_address");
    string bio = Req.V(body, r, "bio_content"), gymText = Req.V(body, r, "gym_id"), idText = Req.V(body, r, "sporter_id");
    int? gymId = int.TryParse(gymText, out var g) ? g : null;
    if (gymText != null && !gyms.Any(x => x.Id == gymId)) return Msg(400, "Gym does not exist");
    lock (db)
    {
        Sporter s;
        if (idText != null)
        {
            if (!int.TryParse(idText, out var id) || !db.Sporters.TryGetValue(id, out s)) return Msg(400, "Sporter does not exist");
            if (email != null && db.Sporters.Values.Any(o => o != s && Same(o.Email, email))) return Msg(400, "Sporter with this e-mail address already exists");
        }
        else
        {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(name) || gymId == null) return Msg(422, "Please provide a sporter_name, gym_id and sporter_email_address");
            if (db.Sporters.Values.Any(o => Same(o.Email, email))) return Msg(400, "Sporter with this e-mail address already exists");
            s = new Sporter { Id = ++db.LastSporter };
            db.Sporters[s.Id] = s;
        }
        s.Name = name ?? s.Name;
        s.Email = email ?? s.Email;
        s.Bio = bio ?? s.Bio;
        s.GymId = gymId ?? s.GymId;
        s.UpdatedAt = db.Stamp();
        return Results.Json(new { sporter_id = s.Id, updated_at = s.UpdatedAt });
    }
});

app.MapDelete("api/sporters/{id}", (string id) =>
{
    lock (db)
    {
        if (!int.TryParse(id, out var n) || !db.Sporters.Remove(n)) return Msg(400, "Sporter does not exist");
        foreach (var t in db.Trainings.Values.Where(t => t.SporterId == n).ToList()) db.Trainings.Remove(t.Id);
        return Msg(200, "deleted");
    }
});

app.MapGet("api/sporters", (HttpRequest r) =>
{
    string idText = Req.Q(r, "sporter_id"), email = Req.Q(r, "sporter_email_address");
    if (idText == null && email == null) return Msg(422, "Please provide a sporter_id or sporter_email_address");
    lock (db)
    {
        var s = idText != null
            ? db.Sporters.GetValueOrDefault(int.TryParse(idText, out var id) ? id : 0)
            : db.Sporters.Values.FirstOrDefault(o => Same(o.Email, email));
        if (s == null) return Msg(404, "Sporter does not exist");
        var o = new Dictionary<string, object>
        {
            ["sporter_id"] = s.Id, ["sporter_name"] = s.Name, ["sporter_email_address"] = s.Email,
            ["gym_id"] = s.GymId, ["updated_at"] = s.UpdatedAt,
        };
        if (Req.Q(r, "show_content") == "true") o["bio_content"] = s.Bio;
        if (Req.Q(r, "show_trainings") == "true")
            o["trainings"] = db.Trainings.Values.Where(t => t.SporterId == s.Id).OrderBy(t => t.Id)
                .Select(t => new { training_id = t.Id, training_name = t.Name, created_by = t.CreatedBy, updated_at = t.UpdatedAt }).ToList();
        return Results.Json(o);
    }
});

app.MapPut("api/trainings", async (HttpRequest r) =>
{
    var body = await Req.Body(r);
    string sid = Req.V(body, r, "sporter_id"), name = Req.V(body, r, "training_name");
    string by = Req.V(body, r, "created_by"), content = Req.V(body, r, "training_content");
    if (string.IsNullOrEmpty(name)) return Msg(422, "Please provide a training_name");
    lock (db)
    {
        if (!int.TryParse(sid, out var sporterId) || !db.Sporters.ContainsKey(sporterId)) return Msg(400, "Sporter does not exist");
        var t = db.Trainings.Values.FirstOrDefault(x => x.SporterId == sporterId && x.Name == name);
        if (t == null)
        {
            t = new Training { Id = ++db.LastTraining, SporterId = sporterId, Name = name };
            db.Trainings[t.Id] = t;
        }
        t.Content = content ?? t.Content ?? "";
        t.CreatedBy = by ?? t.CreatedBy;
        t.UpdatedAt = db.Stamp();
        return Results.Json(new { training_id = t.Id, updated_at = t.UpdatedAt });
    }
});

app.MapGet("api/trainings/{id}", (string id, HttpRequest r) =>
{
    lock (db)
    {
        if (!int.TryParse(id, out var n) || !db.Trainings.TryGetValue(n, out var t)) return Msg(404, "Training does not exist");
        var o = new Dictionary<string, object>
        {
            ["training_id"] = t.Id, ["training_name"] = t.Name, ["sporter_id"] = t.SporterId,
            ["created_by"] = t.CreatedBy, ["training_content"] = t.Content, ["updated_at"] = t.UpdatedAt,
        };
        return Results.Json(o);
    }
});

app.MapPost("api/scan-qr", async (HttpRequest r) =>
{
    var image = await Req.UploadedFile(r, "file");
    if (image == null) return Msg(400, "Please provide a file");
    using var codec = SKCodec.Create(new SKMemoryStream(image));
    if (codec == null) return Msg(400, "The file is not a picture");
    using var decoded = SKBitmap.Decode(codec);
    using var bgra = decoded.Copy(SKColorType.Bgra8888);
    var reader = new BarcodeReaderGeneric
    {
        AutoRotate = true,
        Options = new DecodingOptions { PossibleFormats = [BarcodeFormat.QR_CODE], TryHarder = true, TryInverted = true },
    };
    var result = reader.Decode(new RGBLuminanceSource(bgra.Bytes, bgra.RowBytes / 4, bgra.Height, RGBLuminanceSource.BitmapFormat.BGRA32));
    return result == null ? Msg(404, "No QR code found") : Results.Text(result.Text, "text/plain; charset=utf-8");
});

app.MapGet("mails", () => { lock (mails) return Results.Json(mails.ToList()); });

app.Map("Activatie/{**rest}", () => Results.NotFound());

var types = new FileExtensionContentTypeProvider();
app.MapFallback("{**path}", async (HttpContext ctx) =>
{
    if (!HttpMethods.IsGet(ctx.Request.Method) && !HttpMethods.IsHead(ctx.Request.Method)) return Results.NotFound();
    var file = Path.GetFullPath(Path.Combine(www, ctx.Request.Path.Value.TrimStart('/')));
    if (!file.StartsWith(www + Path.DirectorySeparatorChar) || !File.Exists(file)) return Results.NotFound();
    if (file.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
    {
        var root = $"{ctx.Request.Scheme}://{ctx.Request.Host}{ctx.Request.PathBase}/";
        return Results.Text((await File.ReadAllTextAsync(file)).Replace("{base}", root), "text/plain; charset=utf-8");
    }
    return Results.File(file, types.TryGetContentType(file, out var ct) ? ct : "application/octet-stream");
});

app.Run();

static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

class Sporter { public int Id, GymId; public string Name, Email, Bio, UpdatedAt; }
class Training { public int Id, SporterId; public string Name, CreatedBy, Content, UpdatedAt; }
record Mail(string to, string subject, string body);

class Store
{
    public Dictionary<int, Sporter> Sporters = new();
    public Dictionary<int, Training> Trainings = new();
    public int LastSporter, LastTraining;
    DateTime last = DateTime.MinValue;

    public string Stamp()
    {
        var now = DateTime.UtcNow;
        now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
        last = now > last ? now : last.AddSeconds(1);
        return last.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
    }
}

static class Req
{
    public static string Q(HttpRequest r, string name)
    {
        foreach (var part in (r.QueryString.Value ?? "").TrimStart('?').Split('&'))
        {
            var kv = part.Split('=', 2);
            if (Uri.UnescapeDataString(kv[0]) == name) return kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
        }
        return null;
    }

    public static string V(JsonObject body, HttpRequest r, string name) =>
        body[name] is JsonValue v ? v.ToString() : Q(r, name);

    public static async Task<JsonObject> Body(HttpRequest r)
    {
        try { return JsonNode.Parse(await new StreamReader(r.Body).ReadToEndAsync()) as JsonObject ?? new JsonObject(); }
        catch { return new JsonObject(); }
    }

    public static async Task<byte[]> UploadedFile(HttpRequest r, string field)
    {
        if (!MediaTypeHeaderValue.TryParse(r.ContentType, out var type)) return null;
        var boundary = HeaderUtilities.RemoveQuotes(type.Boundary).Value;
        if (string.IsNullOrEmpty(boundary)) return null;
        var reader = new MultipartReader(boundary, r.Body);
        for (var section = await reader.ReadNextSectionAsync(); section != null; section = await reader.ReadNextSectionAsync())
        {
            if (!ContentDispositionHeaderValue.TryParse(section.ContentDisposition, out var cd)
                || HeaderUtilities.RemoveQuotes(cd.Name).Value != field || !cd.IsFileDisposition()) continue;
            using var ms = new MemoryStream();
            await section.Body.CopyToAsync(ms);
            return ms.Length > 0 ? ms.ToArray() : null;
        }
        return null;
    }
}

class MailSink(List<Mail> mails) : MessageStore
{
    public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction,
        ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        var (headers, body) = Split(Encoding.Latin1.GetString(buffer.ToArray()));
        var mail = new Mail(string.Join(", ", transaction.To.Select(m => m.User + "@" + m.Host)),
            Words(Header(headers, "Subject")), Text(headers, body));
        lock (mails) mails.Add(mail);
        return Task.FromResult(SmtpResponse.Ok);
    }

    static (string, string) Split(string raw)
    {
        raw = raw.Replace("\r\n", "\n");
        var i = raw.IndexOf("\n\n");
        return i < 0 ? (raw, "") : (raw[..i], raw[(i + 2)..]);
    }

    static string Header(string headers, string name) =>
        Regex.Match(Regex.Replace(headers, @"\n[ \t]+", " "), $@"(?im)^{name}:[ \t]*(.*)$").Groups[1].Value.Trim();

    static string Text(string headers, string body)
    {
        var type = Header(headers, "Content-Type");
        var boundary = Regex.Match(type, @"boundary=""?([^"";]+)""?", RegexOptions.IgnoreCase).Groups[1].Value;
        if (type.StartsWith("multipart", StringComparison.OrdinalIgnoreCase) && boundary != "")
            return string.Join("\n", body.Split("--" + boundary).Skip(1).Where(p => !p.StartsWith("--"))
                .Select(p => { var (h, b) = Split(p.TrimStart('\n')); return Text(h, b); }));
        var cte = Header(headers, "Content-Transfer-Encoding").ToLowerInvariant();
        var bytes = cte == "base64" ? Convert.FromBase64String(Regex.Replace(body, @"\s", ""))
            : cte == "quoted-printable" ? QuotedPrintable(body) : Encoding.Latin1.GetBytes(body);
        return Charset(Regex.Match(type, @"charset=""?([^"";]+)", RegexOptions.IgnoreCase).Groups[1].Value).GetString(bytes).TrimEnd('\n');
    }

    static string Words(string s) => Regex.Replace(s, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=\s*", m =>
        Charset(m.Groups[1].Value).GetString(m.Groups[2].Value is "B" or "b"
            ? Convert.FromBase64String(m.Groups[3].Value) : QuotedPrintable(m.Groups[3].Value.Replace('_', ' '))));

    static byte[] QuotedPrintable(string s)
    {
        s = s.Replace("=\n", "");
        var bytes = new List<byte>();
        for (var i = 0; i < s.Length; i++)
        {
            if (s[i] == '=' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2]))
            {
                bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16));
                i += 2;
            }
            else bytes.Add((byte)s[i]);
        }
        return bytes.ToArray();
    }

    static Encoding Charset(string name)
    {
        try { return name == "" ? Encoding.UTF8 : Encoding.GetEncoding(name); }
        catch { return Encoding.UTF8; }
    }
}
