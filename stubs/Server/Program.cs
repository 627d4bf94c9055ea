// Stand-in for the company's back end and its single sign-on page: ASP.NET Core minimal API, data in memory, seed data in seed.json.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null)
    builder.WebHost.UseUrls("http://127.0.0.1:5080");
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json"))).AsObject();
List<JsonObject> Objects(string name) => seed[name].AsArray().Select(n => n.AsObject()).ToList();
var users = Objects("users");
var people = users.Concat(Objects("directory")).ToList();
var feeds = Objects("feeds");
var readBy = new Dictionary<int, HashSet<string>>();
var reports = new Dictionary<string, List<JsonObject>>();
var issued = new ConcurrentDictionary<string, string>();
var gate = new object();
var nextId = 1000;
var printable = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

string Str(JsonObject o, string key) => o[key]?.ToString() ?? "";
JsonObject Public(JsonObject u)
{
    var p = u.DeepClone().AsObject();
    p.Remove("password");
    p["fullName"] = Str(u, "firstName") + " " + Str(u, "lastName");
    return p;
}
string UserName(string typed)
{
    var u = (typed ?? "").Trim().ToLowerInvariant();
    if (u.StartsWith("companynt\\")) u = u.Substring(10);
    var at = u.IndexOf('@');
    return at >= 0 ? u.Substring(0, at) : u;
}
IResult Html(string body) => Results.Content("<!DOCTYPE html><html><head><title>Sign in</title></head>" + body + "</html>", "text/html; charset=utf-8");
IResult LoginPage(HttpRequest req, string error) => Html(
    "<body><h1>Corporate Security sign-in</h1>" + (error == null ? "" : "<p id=\"errorText\" class=\"error\">" + WebUtility.HtmlEncode(error) + "</p>")
    + "<form method=\"post\" action=\"/oauth2/authorize" + WebUtility.HtmlEncode(req.QueryString.Value) + "\">"
    + "<label for=\"userNameInput\">User name</label><input id=\"userNameInput\" name=\"userNameInput\" type=\"text\" placeholder=\"companynt\\user or user@company.example\"/>"
    + "<label for=\"passwordInput\">Password</label><input id=\"passwordInput\" name=\"passwordInput\" type=\"password\" placeholder=\"Password\"/>"
    + "<button id=\"submitButton\" type=\"submit\">Sign in</button></form></body>");

// Single sign-on: the login form, then the SAML POST binding back to the app's redirect address.
app.MapGet("/oauth2/authorize", (HttpRequest req) => LoginPage(req, null));
app.MapPost("/oauth2/authorize", async (HttpRequest req) =>
{
    var form = await req.ReadFormAsync();
    var name = UserName(form["userNameInput"]);
    var user = users.FirstOrDefault(u => Str(u, "userName") == name && Str(u, "password") == form["passwordInput"]);
    string redirect = req.Query["redirect_uri"];
    Console.WriteLine($"sign-in {(user == null ? "refused" : "accepted")} for '{name}'");
    if (user == null)
        return LoginPage(req, "Incorrect user ID or password. Type the correct user ID and password, and try again.");
    if (string.IsNullOrEmpty(redirect))
        return Results.BadRequest("redirect_uri is missing");
    var id = "_" + Guid.NewGuid().ToString("N");
    issued[id] = name;
    XNamespace p = "urn:oasis:names:tc:SAML:2.0:protocol", a = "urn:oasis:names:tc:SAML:2.0:assertion";
    // Only ID, IssueInstant and NameID are written, while a SAML 2.0 Response must also carry
    // Version and Status. The login call reads back only ID and NameID.
    var xml = new XElement(p + "Response", new XAttribute("ID", id), new XAttribute("IssueInstant", DateTime.UtcNow.ToString("s") + "Z"),
        new XElement(a + "Assertion", new XElement(a + "Subject", new XElement(a + "NameID", name))));
    var saml = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml.ToString(SaveOptions.DisableFormatting)));
    return Html("<body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + WebUtility.HtmlEncode(redirect)
        + "\"><input type=\"hidden\" name=\"SAMLResponse\" value=\"" + saml + "\"/></form></body>");
});
app.MapMethods("/corpsecuritymobileapp/", new[] { "GET", "POST" }, () => Html("<body><p>Signed in. Opening the app...</p></body>"));

// Back end.
app.MapPost("/api/auth/login", (JsonObject body) =>
{
    var saml = (body?["samlResponse"]?.ToString() ?? "").Replace(' ', '+');
    if (saml.Contains('%'))
        saml = Uri.UnescapeDataString(saml);
    JsonObject user = null;
    try
    {
        var xml = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(saml)));
        var id = (string)xml.Attribute("ID");
        var name = xml.Descendants().FirstOrDefault(e => e.Name.LocalName == "NameID")?.Value;
        if (id != null && issued.TryGetValue(id, out var issuedTo) && issuedTo == name)
            user = users.FirstOrDefault(u => Str(u, "userName") == name);
    }
    catch (FormatException) { }
    catch (System.Xml.XmlException) { }
    Console.WriteLine($"login {(user == null ? "refused" : Str(user, "userName"))} (device token {body?["deviceToken"]})");
    return user == null ? Results.Json(new { message = "Sign-in was not accepted. Please sign in again." }, statusCode: 401) : Results.Json(Public(user));
});
app.MapGet("/api/lookups", () => Results.Json(seed["lookups"]));
app.MapGet("/api/users/search", (string q) =>
{
    q = (q ?? "").Trim();
    bool Match(JsonObject u, string key) => Str(u, key).Contains(q, StringComparison.OrdinalIgnoreCase);
    return Results.Json(q.Length == 0 ? new List<JsonObject>()
        : people.Where(u => Match(u, "firstName") || Match(u, "lastName") || Str(u, "userName") == q.ToLowerInvariant())
            .OrderBy(u => Str(u, "lastName")).Select(Public).ToList());
});

// Reports of every kind: kept, printed and listed. A long base64 string X (a photo) also gets XLength (its byte count).
static int Bytes(string s)
{
    var buffer = new byte[s.Length];
    return s.Length > 60 && Convert.TryFromBase64String(s, buffer, out var n) ? n : -1;
}
static JsonNode Photos(JsonNode node, bool print)
{
    if (node is JsonObject o)
        foreach (var (key, value) in o.ToList())
        {
            var n = value is JsonValue v && v.TryGetValue(out string s) ? Bytes(s) : -1;
            if (n < 0) Photos(value, print);
            else if (print) o[key] = $"<{n} bytes>";
            else o[key + "Length"] = n;
        }
    else if (node is JsonArray a)
        for (var i = 0; i < a.Count; i++)
        {
            var n = a[i] is JsonValue v && v.TryGetValue(out string s) ? Bytes(s) : -1;
            if (n < 0) Photos(a[i], print);
            else if (print) a[i] = $"<{n} bytes>";
        }
    return node;
}
app.MapPost("/api/reports/{kind}", (string kind, JsonObject body) =>
{
    if (body == null)
        return Results.Json(new { message = "The report is empty." }, statusCode: 400);
    kind = kind.ToLowerInvariant();
    lock (gate)
    {
        body["id"] = ++nextId;
        body["receivedAt"] = DateTime.Now.ToString("s");
        Photos(body, false);
        if (!reports.TryGetValue(kind, out var list))
            reports[kind] = list = new List<JsonObject>();
        list.Add(body);
    }
    Console.WriteLine($"received {kind}: {Photos(body.DeepClone(), true).ToJsonString(printable)}");
    return Results.Json(new { id = (int)body["id"] });
});
app.MapGet("/api/reports/{kind}", (string kind) =>
{
    lock (gate)
        return Results.Json(reports.TryGetValue(kind.ToLowerInvariant(), out var list) ? list : new List<JsonObject>());
});

// Notification feeds with a read flag per user; a sent feed is unread for everyone.
app.MapGet("/api/feeds", (string user) =>
{
    lock (gate)
        return Results.Json(feeds.OrderByDescending(f => (int)f["id"]).Select(f =>
        {
            var c = f.DeepClone().AsObject();
            c["isRead"] = readBy.TryGetValue((int)f["id"], out var r) && r.Contains(user ?? "");
            return c;
        }).ToList());
});
app.MapPost("/api/feeds", (JsonObject body) =>
{
    if (string.IsNullOrWhiteSpace(body?["title"]?.ToString()) || string.IsNullOrWhiteSpace(body["description"]?.ToString()))
        return Results.Json(new { message = "A feed needs a title and a message." }, statusCode: 400);
    lock (gate)
    {
        body["id"] = feeds.Max(f => (int)f["id"]) + 1;
        feeds.Add(body);
    }
    Console.WriteLine($"received feed: {body.ToJsonString(printable)}");
    return Results.Json(new { id = (int)body["id"] });
});
app.MapPost("/api/feeds/{id:int}/read", (int id, string user) =>
{
    lock (gate)
    {
        if (!feeds.Any(f => (int)f["id"] == id))
            return Results.NotFound();
        if (!readBy.TryGetValue(id, out var r))
            readBy[id] = r = new HashSet<string>();
        r.Add(user ?? "");
    }
    return Results.Json(new { id });
});

app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("server listening on " + string.Join(", ", app.Urls)));
app.Run();

public partial class Program { }
