// Stand-in for AxSHDocVw (the Windows Forms wrapper of the Internet Explorer WebBrowser ActiveX
// control), which exists only on Windows and no package registry serves. It loads a local file
// or an HTTP page, shows the page's title and its links, and on a click raises BeforeNavigate2
// (and NewWindow2 for links that open a new window), navigating when the handler doesn't cancel.
namespace AxSHDocVw
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	public class AxWebBrowser : UserControl, ISupportInitialize
	{
		private static readonly Regex TitlePattern = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex LinkPattern = new Regex(@"<a\s([^>]*)>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex AltPattern = new Regex(@"\salt\s*=\s*[""']([^""']*)[""']", RegexOptions.IgnoreCase);
		private static readonly Regex TagPattern = new Regex(@"<[^>]*>", RegexOptions.Singleline);
		private static readonly Regex CharsetPattern = new Regex(@"charset\s*=\s*[""']?([\w-]+)", RegexOptions.IgnoreCase);

		private FlowLayoutPanel _page;
		private string _document;
		private Uri _location;
		private AxHost.State _ocxState;

		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;

		public AxWebBrowser()
		{
			_page = new FlowLayoutPanel();
			_page.Dock = DockStyle.Fill;
			_page.FlowDirection = FlowDirection.TopDown;
			_page.WrapContents = false;
			_page.AutoScroll = true;
			_page.BackColor = Color.White;
			Controls.Add(_page);
		}

		/// <summary>The ActiveX control's saved state from the form's resources; not used here.</summary>
		public AxHost.State OcxState
		{
			get { return _ocxState; }
			set { _ocxState = value; }
		}

		/// <summary>The HTML source of the page shown, or null before a page has loaded.</summary>
		public object Document
		{
			get { return _document; }
		}

		/// <summary>The browser's automation object: handed to NewWindow2 to receive a new window's page.</summary>
		public object Application
		{
			get { return this; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			if (URL == null)
			{
				return;
			}
			DWebBrowserEvents2_BeforeNavigate2Event e = new DWebBrowserEvents2_BeforeNavigate2Event(this, URL, Flags, TargetFrameName, PostData, Headers, false);
			if (BeforeNavigate2 != null)
			{
				BeforeNavigate2(this, e);
			}
			if (!e.cancel)
			{
				LoadPage(e.uRL.ToString());
			}
		}

		private void LoadPage(string url)
		{
			_page.SuspendLayout();
			_page.Controls.Clear();
			try
			{
				Uri uri = ToUri(url);
				byte[] data;
				string contentType = null;
				if (uri.IsFile)
				{
					data = File.ReadAllBytes(uri.LocalPath);
				}
				else
				{
					using (WebClient client = new WebClient())
					{
						data = client.DownloadData(uri);
						contentType = client.ResponseHeaders[HttpResponseHeader.ContentType];
					}
				}
				_document = Decode(data, contentType);
				_location = uri;
				ShowPage(_document);
			}
			catch (Exception ex)
			{
				_document = null;
				Label error = new Label();
				error.AutoSize = true;
				error.ForeColor = Color.Red;
				error.Text = "无法显示网页：" + url + "\r\n" + ex.Message;
				_page.Controls.Add(error);
			}
			_page.ResumeLayout();
		}

		/// <summary>A URL with a scheme, or a file path; a Windows path's backslashes are read as
		/// directory separators where those are slashes.</summary>
		private static Uri ToUri(string url)
		{
			Uri uri;
			if (url.IndexOf("://") > 0 && Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				return uri;
			}
			string path = url;
			if (!File.Exists(path) && Path.DirectorySeparatorChar == '/')
			{
				path = path.Replace('\\', '/');
			}
			return new Uri(Path.GetFullPath(path));
		}

		private static string Decode(byte[] data, string contentType)
		{
			Match m = CharsetPattern.Match(contentType ?? string.Empty);
			if (!m.Success)
			{
				m = CharsetPattern.Match(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 2048)));
			}
			Encoding encoding = Encoding.UTF8;
			if (m.Success)
			{
				try
				{
					encoding = Encoding.GetEncoding(m.Groups[1].Value);
				}
				catch (ArgumentException)
				{
				}
			}
			return encoding.GetString(data);
		}

		private void ShowPage(string html)
		{
			Match title = TitlePattern.Match(html);
			Label caption = new Label();
			caption.AutoSize = true;
			caption.UseMnemonic = false;
			caption.Font = new Font(Font, FontStyle.Bold);
			caption.Text = title.Success ? PlainText(title.Groups[1].Value) : _location.ToString();
			_page.Controls.Add(caption);
			foreach (Match link in LinkPattern.Matches(html))
			{
				string href = Attribute(link.Groups[1].Value, "href");
				if (href == null)
				{
					continue;
				}
				string text = PlainText(link.Groups[2].Value);
				if (text.Length == 0)
				{
					Match alt = AltPattern.Match(link.Groups[2].Value);
					text = alt.Success ? WebUtility.HtmlDecode(alt.Groups[1].Value) : href;
				}
				LinkLabel label = new LinkLabel();
				label.AutoSize = true;
				label.UseMnemonic = false;
				label.Text = text;
				string target = Attribute(link.Groups[1].Value, "target");
				string resolved = Resolve(WebUtility.HtmlDecode(href));
				label.LinkClicked += delegate { Follow(resolved, target); };
				_page.Controls.Add(label);
			}
		}

		private static string Attribute(string attributes, string name)
		{
			Match m = Regex.Match(attributes, @"(^|\s)" + name + @"\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
			if (!m.Success)
			{
				return null;
			}
			return m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Success ? m.Groups[4].Value : m.Groups[5].Value;
		}

		private static string PlainText(string html)
		{
			return WebUtility.HtmlDecode(TagPattern.Replace(html, string.Empty)).Trim();
		}

		private string Resolve(string href)
		{
			Uri uri;
			if (_location != null && Uri.TryCreate(_location, href, out uri))
			{
				return uri.ToString();
			}
			return href;
		}

		/// <summary>A click on a link: a link into a new window asks NewWindow2 first.</summary>
		private void Follow(string url, string target)
		{
			object u = url, flags = null, frame = target, post = null, headers = null;
			if (target != null && target.ToLower() == "_blank")
			{
				DWebBrowserEvents2_NewWindow2Event nw = new DWebBrowserEvents2_NewWindow2Event(null, false);
				if (NewWindow2 != null)
				{
					NewWindow2(this, nw);
				}
				if (nw.cancel)
				{
					return;
				}
				AxWebBrowser browser = nw.ppDisp as AxWebBrowser;
				if (browser == null)
				{
					Form window = new Form();
					window.Size = new Size(800, 600);
					browser = new AxWebBrowser();
					browser.Dock = DockStyle.Fill;
					window.Controls.Add(browser);
					window.Show();
				}
				frame = null;
				browser.Navigate2(ref u, ref flags, ref frame, ref post, ref headers);
				return;
			}
			Navigate2(ref u, ref flags, ref frame, ref post, ref headers);
		}
	}
}
