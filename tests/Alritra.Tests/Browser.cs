using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// One test at a time: they share the site and the database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alritra.Tests
{
	/// <summary>
	/// Drives the running site as a browser would: keeps the cookies, reads a page's form fields
	/// and posts them back with a button or an __EVENTTARGET.
	/// </summary>
	public class Browser
	{
		public static readonly string Site = Environment.GetEnvironmentVariable("ALRITRA_URL") ?? "http://127.0.0.1:8081";
		private CookieContainer cookies = new CookieContainer();
		public string Url;
		public string Html;

		public string Get(string path)
		{
			return Send(Site + path, null);
		}

		/// <summary>
		/// Posts the form back; values are given as name suffix and value pairs, and a field whose
		/// name ends with an eventTarget suffix fires that post-back.
		/// </summary>
		public string Post(string eventTarget, params string[] values)
		{
			NameValueCollection form = new NameValueCollection();
			foreach (Match input in Regex.Matches(Html, "<input([^>]*)>"))
			{
				string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
				if (name != null && type != "submit" && type != "checkbox")
					form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
			}
			foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				Match option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
				if (option.Success)
					form[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
			}
			for (int i = 0; i < values.Length; i += 2)
				form.Remove(FieldName(values[i]));
			for (int i = 0; i < values.Length; i += 2)
				form.Add(FieldName(values[i]), values[i + 1]);
			if (eventTarget != null)
				form["__EVENTTARGET"] = PostBackTarget(eventTarget);
			StringBuilder body = new StringBuilder();
			foreach (string key in form.AllKeys)
				foreach (string value in form.GetValues(key))
					body.Append(WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(value) + "&");
			return Send(Url, body.ToString());
		}

		/// <summary>
		/// The full name of the form field whose name ends with the suffix.
		/// </summary>
		public string FieldName(string suffix)
		{
			Match match = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"");
			return match.Success ? match.Groups[1].Value : suffix;
		}

		public string PostBackTarget(string suffix)
		{
			Match match = Regex.Match(Html, "__doPostBack\\(\\\\?&#39;([^&\\\\]*" + Regex.Escape(suffix) + ")\\\\?&#39;");
			if (!match.Success)
				throw new InvalidOperationException("No post-back " + suffix + " on " + Url);
			return match.Groups[1].Value;
		}

		public string Text(string id)
		{
			Match match = Regex.Match(Html, "id=\"[^\"]*" + Regex.Escape(id) + "\"[^>]*>([^<]*)<");
			return match.Success ? match.Groups[1].Value : null;
		}

		private static string Attribute(string tag, string name)
		{
			Match match = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
			return match.Success ? match.Groups[1].Value : null;
		}

		private string Send(string url, string body)
		{
			HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
			request.CookieContainer = cookies;
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				using (Stream stream = request.GetRequestStream())
					stream.Write(bytes, 0, bytes.Length);
			}
			using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				Url = response.ResponseUri.ToString();
				Html = reader.ReadToEnd();
			}
			return Html;
		}

		public static Browser SignedIn()
		{
			Browser browser = new Browser();
			browser.Get("/default.aspx");
			browser.Post(null, "txtLogin", "admin", "txtPassword", "admin", "btnLogin", "Sign in");
			return browser;
		}
	}
}
