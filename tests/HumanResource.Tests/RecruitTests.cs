/*
 * Tests the web recruitment window against an HTTP site served on loopback by Serve. /status
 * answers with a message whose flag is false, /main with a home page that echoes the username and
 * holds one résumé link, and any other path with a résumé page echoing its id. Each test registers
 * the site in the database and opens NetRecruitForm. The listener is stopped and the site's row
 * removed in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using humanresource.business.bi;
using renrelio.business;
using Xunit;

namespace HumanResource.Tests
{
	/// <summary>网上招聘 against a recruitment site served on this machine.</summary>
	public class RecruitTests
	{
		private static string Serve(HttpListener listener)
		{
			// Binding to port 0 lets the system pick a free port, which is read and released, then
			// given to the HttpListener.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string site = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(site);
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext c;
					// GetContext throws once the listener is stopped, which ends the background
					// thread.
					try { c = listener.GetContext(); } catch { return; }
					string path = c.Request.Url.AbsolutePath;
					// The status answer's flag is false, which makes the form ask for a new
					// account.
					string page = path == "/status" ? "<message flag=\"false\">未审核</message>"
						: path == "/main" ? "<html><title>招聘首页 " + c.Request.QueryString["username"] + "</title><a href=\"resume.asp?id=7\">张三的简历</a></html>"
						: "<html><title>简历 " + c.Request.QueryString["id"] + "</title></html>";
					byte[] b = Encoding.UTF8.GetBytes(page);
					c.Response.ContentType = "text/html; charset=utf-8";
					c.Response.OutputStream.Write(b, 0, b.Length);
					c.Response.Close();
				}
			}) { IsBackground = true }.Start();
			return site;
		}

		private static Control Find(Control parent, Func<Control, bool> match)
		{
			foreach (Control c in parent.Controls)
			{
				if (match(c)) return c;
				Control found = Find(c, match);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>The site rejects the stored account: the account dialog takes a new one, the main page opens
		/// with it, and a résumé link opens in the details window instead of the main browser.</summary>
		[Fact]
		public void MainPageOpensAndResumeLinkGoesToDetails()
		{
			Screens.Reset();
			HttpListener listener = new HttpListener();
			string site = Serve(listener);
			WebsiteBI website = Screens.F.CreateWebsiteBI();
			website.WEBSITEID = null;
			website.PROXYNAME = Screens.Unique("site");
			website.WEBSITENAME = "本地招聘网";
			website.LOGINPAGE = site + "main";
			website.GETUSERSTATUSPAGE = site + "status";
			website.RESUMEPAGE = "resume.asp";
			Assert.True(website.Insert());
			string user = Screens.Unique("hr");
			rennenex.util.system.GlobalParams.proxyname = website.PROXYNAME;
			ABOFactory.BOFactory = null;
			// The account dialog is answered with a fresh user name.
			Screens.OnDialog = f =>
			{
				Screens.Field<TextBox>(f, "txtUserName").Text = user;
				Screens.Field<TextBox>(f, "txtPassword").Text = "pw";
				Screens.Field<Button>(f, "btnOK").PerformClick();
			};
			renrelio.ui.NetRecruitForm form = new renrelio.ui.NetRecruitForm();
			try
			{
				form.Show();
				AxSHDocVw.AxWebBrowser browser = Screens.Field<AxSHDocVw.AxWebBrowser>(form, "RecruitBrowser");
				Assert.Contains("招聘首页 " + user, (string)browser.Document);
				// The new user name is stored as the 招聘网用户名 parameter.
				Assert.Equal(user, Screens.Scalar("select paramvalue from s_systemparam where paramname='招聘网用户名'"));

				// The browser control's page holds the résumé link as a LinkLabel.
				LinkLabel link = (LinkLabel)Find(browser, c => c is LinkLabel && c.Text == "张三的简历");
				// Raises LinkClicked through the protected OnLinkClicked with the first link, as a
				// click would.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
				renrelio.ui.NetDetailsForm details = Screens.Field<renrelio.ui.NetDetailsForm>(form, "detailsform");
				Assert.True(details.Visible);
				Assert.Contains("简历 7", (string)details.axWebBrowser1.Document);
				// The main browser keeps the home page; only the details window shows the résumé.
				Assert.Contains("招聘首页", (string)browser.Document);
				details.Hide();
			}
			finally
			{
				form.Close();
				listener.Stop();
				website.Delete();
				rennenex.util.system.GlobalParams.proxyname = null;
			}
		}

		/// <summary>招聘网设置: a site added in the maintenance window shows in the site picker, and 打开 opens
		/// its main page.</summary>
		[Fact]
		public void SiteAddedInMaintenanceOpensFromPicker()
		{
			Screens.Reset();
			HttpListener listener = new HttpListener();
			string site = Serve(listener);
			string name = Screens.Unique("网");
			ABOFactory.BOFactory = null;
			Screens.OnDialog = f =>
			{
				// Only the maintenance form is answered; any other dialog is returned from
				// unanswered.
				if (!(f is WebSiteUpdateForm)) return;
				Screens.Handler(f, "btnAdd_Click");
				DataGridView grid = Screens.Field<DataGridView>(f, "dgWebsite");
				System.Data.DataView dv = (System.Data.DataView)grid.DataSource;
				// Fills the row btnAdd_Click appended, the last in the view.
				dv[dv.Count - 1]["websitename"] = name;
				dv[dv.Count - 1]["proxyname"] = name;
				dv[dv.Count - 1]["loginpage"] = site + "main";
				dv[dv.Count - 1]["resumepage"] = "resume.asp";
				Screens.Handler(f, "btnSave_Click");
				Screens.Field<Button>(f, "btnClose").PerformClick();
			};
			renrelio.ui.NetRecruitForm form = new renrelio.ui.NetRecruitForm();
			try
			{
				form.Show();
				// Cleared after Show, so 保存成功! must come from the maintenance step.
				Screens.Messages.Clear();
				Screens.Handler(form, "btnSetWebSite_Click");
				Assert.Contains("保存成功!", Screens.Messages);
				ComboBox sites = Screens.Field<ComboBox>(form, "cmbSites");
				sites.SelectedValue = name;
				Assert.Equal(name, sites.SelectedValue);
				Screens.Handler(form, "btnBrowse_Click");
				// Opening the picked site sets GlobalParams.proxyname to its name.
				Assert.Equal(name, rennenex.util.system.GlobalParams.proxyname);
				Assert.Contains("招聘首页", (string)Screens.Field<AxSHDocVw.AxWebBrowser>(form, "RecruitBrowser").Document);
			}
			finally
			{
				form.Close();
				listener.Stop();
				rennenex.db.DBAccessFactory.GetDBAccess().ExecNonQuery("delete from t_website where proxyname='" + name + "'");
				rennenex.util.system.GlobalParams.proxyname = null;
			}
		}
	}
}
