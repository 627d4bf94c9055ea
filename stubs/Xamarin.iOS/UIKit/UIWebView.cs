// Stand-in for UIKit's UIWebView (Xamarin.iOS): fetches pages through IOS_HOSTS, keeps their form inputs, submits forms, asks its delegate first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public enum UIWebViewNavigationType : long { LinkClicked, FormSubmitted, Other = 5 }

    public interface IUIWebViewDelegate { }

    public class UIWebViewDelegate : NSObject, IUIWebViewDelegate
    {
        [Export("webView:shouldStartLoadWithRequest:navigationType:")]
        public virtual bool ShouldStartLoad(UIWebView webView, NSUrlRequest request, UIWebViewNavigationType navigationType) => true;
    }

    public class UIWebView : UIView
    {
        internal sealed class Input { public string Id, Name, Type, Value, Label; public Form Form; }
        internal sealed class Form { public string Action; }

        /// <summary>
        /// Cookies are turned off for these requests, whereas UIWebView sends and stores cookies
        /// through the shared NSHttpCookieStorage.
        /// </summary>
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        UIScrollView scroll;
        internal List<Input> Inputs = new List<Input>();
        List<Form> forms = new List<Form>();
        internal List<string> Texts = new List<string>();
        internal bool Loading;

        public UIWebView() { }
        public UIWebView(IntPtr handle) : base(handle) { }

        public IUIWebViewDelegate Delegate { get; set; }
        public UIScrollView ScrollView => scroll ??= new UIScrollView(Bounds);
        public NSUrlRequest Request { get; private set; }

        public void LoadRequest(NSUrlRequest r) => Navigate(r, UIWebViewNavigationType.Other);

        /// <summary>
        /// No JavaScript runs here: only a script reading document.getElementById('id').value gets
        /// an input's value, and every other script gives an empty string, unlike UIKit, which
        /// evaluates the script.
        /// </summary>
        public string EvaluateJavascript(string script)
        {
            var m = Regex.Match(script ?? "", @"document\.getElementById\(\s*['""]([^'""]*)['""]\s*\)\.value");
            return m.Success ? Inputs.FirstOrDefault(i => i.Id == m.Groups[1].Value)?.Value ?? "" : "";
        }

        // As in a browser the load starts after the current main-thread work, so a delegate set just after LoadRequest is asked.
        async void Navigate(NSUrlRequest request, UIWebViewNavigationType type)
        {
            Loading = true;
            try
            {
                await Task.Yield();
                for (int hop = 0; hop < 10 && request != null; hop++)
                {
                    if (!Ask(request, type)) return;
                    string html;
                    Uri next = null;
                    try
                    {
                        var msg = new HttpRequestMessage(new HttpMethod(request.HttpMethod ?? "GET"), Map(request.Url.AbsoluteString));
                        if (request.Body != null) msg.Content = new StringContent(request.Body.ToString(), Encoding.UTF8, "application/x-www-form-urlencoded");
                        using var resp = await http.SendAsync(msg);
                        if ((int)resp.StatusCode >= 300 && (int)resp.StatusCode < 400 && resp.Headers.Location != null)
                            next = new Uri(new Uri(request.Url.AbsoluteString), resp.Headers.Location);
                        html = await resp.Content.ReadAsStringAsync();
                    }
                    catch (Exception e)
                    {
                        // A failed load is shown as an error paragraph, and the delegate is not
                        // told; UIKit calls the delegate's load-failed method instead.
                        html = "<p class=\"error\">Cannot open the page: " + WebUtility.HtmlEncode(e.Message) + "</p>";
                    }
                    if (next != null) { request = new NSUrlRequest(new NSUrl(next.AbsoluteUri)); type = UIWebViewNavigationType.Other; continue; }
                    // None of the delegate's start-load or finish-load methods are called here,
                    // only ShouldStartLoad, unlike UIKit.
                    Request = request;
                    Parse(html);
                    var auto = Regex.Match(html, @"<body[^>]*onload\s*=\s*[""'][^""']*document\.forms\[(\d+)\]\.submit\(\)", I);
                    var form = auto.Success ? forms.ElementAtOrDefault(int.Parse(auto.Groups[1].Value)) : null;
                    request = form == null ? null : Submission(form, null);
                    type = UIWebViewNavigationType.FormSubmitted;
                }
            }
            finally { Loading = false; }
        }

        bool Ask(NSUrlRequest r, UIWebViewNavigationType type)
        {
            if (Delegate is UIWebViewDelegate d) return d.ShouldStartLoad(this, r, type);
            return !TryInvokeExport(Delegate, "webView:shouldStartLoadWithRequest:navigationType:", out var ok, this, r, type) || ok is not bool b || b;
        }

        // IOS_HOSTS ("host=http://127.0.0.1:5080,host2=...") says where a named host is served on this machine.
        static string Map(string url)
        {
            var u = new Uri(url);
            foreach (var entry in (Environment.GetEnvironmentVariable("IOS_HOSTS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = entry.Split('=', 2);
                if (kv.Length == 2 && string.Equals(kv[0].Trim(), u.Host, StringComparison.OrdinalIgnoreCase)) return kv[1].Trim().TrimEnd('/') + u.PathAndQuery;
            }
            return url;
        }

        static Dictionary<string, string> Attrs(string tag)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(tag, @"([\w:-]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?"))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value);
            return d;
        }

        static string Strip(string html) => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " ")), @"\s+", " ").Trim();

        void Parse(string html)
        {
            var spans = Regex.Matches(html, @"<form\b([^>]*)>(.*?)(</form>|$)", I).Cast<Match>()
                .Select(m => (m.Index, End: m.Index + m.Length, Form: new Form { Action = Attrs(m.Groups[1].Value).GetValueOrDefault("action", "") })).ToList();
            var inputs = new List<Input>();
            foreach (Match m in Regex.Matches(html, @"<input\b(?<a>[^>]*)>|<(?<t>button)\b(?<a>[^>]*)>(?<c>.*?)</button>", I))
            {
                var a = Attrs(m.Groups["a"].Value);
                var button = m.Groups["t"].Success;
                var type = a.GetValueOrDefault("type", button ? "submit" : "text").ToLowerInvariant();
                inputs.Add(new Input
                {
                    Id = a.GetValueOrDefault("id"), Name = a.GetValueOrDefault("name"), Type = type, Value = a.GetValueOrDefault("value", ""),
                    Label = button ? Strip(m.Groups["c"].Value) : a.GetValueOrDefault("value", a.GetValueOrDefault("placeholder")),
                    Form = spans.FirstOrDefault(f => m.Index > f.Index && m.Index < f.End).Form,
                });
            }
            Inputs = inputs;
            forms = spans.Select(f => f.Form).ToList();
            Texts = Regex.Matches(html, @"<(title|h1|p|label)\b[^>]*>(.*?)</\1>", I).Cast<Match>()
                .Select(m => Strip(m.Groups[2].Value)).Where(t => t.Length > 0).Take(8).ToList();
        }

        NSUrlRequest Submission(Form form, Input submitter)
        {
            var fields = Inputs.Where(i => i.Form == form && i.Name != null && (i.Type != "submit" || i == submitter));
            var body = string.Join("&", fields.Select(i => WebUtility.UrlEncode(i.Name) + "=" + WebUtility.UrlEncode(i.Value ?? "")));
            var action = new Uri(new Uri(Request.Url.AbsoluteString), form.Action);
            return new NSUrlRequest(new NSUrl(action.AbsoluteUri)) { HttpMethod = "POST", Body = NSData.FromString(body) };
        }

        // Device hooks: the user types into an input or taps a submit button.
        internal void Submit(Input submitter) { if (submitter.Form != null) Navigate(Submission(submitter.Form, submitter), UIWebViewNavigationType.FormSubmitted); }
    }
}
