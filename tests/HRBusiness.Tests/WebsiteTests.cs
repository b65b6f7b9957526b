/*
 * Serves one HTTP answer from a local HttpListener and checks the recruitment connector that
 * ABOFactory builds from a t_website row's proxy name. The connector must post the credentials to
 * the row's count page and read the count from the reply. A background thread answers a single
 * request, keeps its body and replies with a message element holding 7. The test joins that
 * thread, then checks the posted user name and the password passed through Operate.Md5 with 16.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using renrelio.business;
using renrelio.business.bi;
using renrelio.business.function;
using humanresource.business.bi;
using Xunit;

namespace HRBusiness.Tests
{
	/// <summary>
	/// The web-recruitment connector reads its pages from t_website and talks to them over HTTP
	/// (here a page served on this machine).
	/// </summary>
	public class WebsiteTests
	{
		[Fact]
		public void NewResumeCountIsAskedFromTheSitesPage()
		{
			// A TcpListener on port 0 gets a free port from the system; the port is released at
			// once and handed to HttpListener.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string site = "http://127.0.0.1:" + port + "/";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(site);
			listener.Start();
			string posted = null;
			// The thread serves one request and then ends, so only a single call to the site gets
			// an answer.
			Thread server = new Thread(() =>
			{
				HttpListenerContext c = listener.GetContext();
				posted = new StreamReader(c.Request.InputStream).ReadToEnd();
				byte[] answer = System.Text.Encoding.UTF8.GetBytes("<message flag=\"true\">7</message>");
				c.Response.OutputStream.Write(answer, 0, answer.Length);
				c.Response.Close();
			});
			server.Start();
			try
			{
				WebsiteBI website = HR.F.CreateWebsiteBI();
				website.PROXYNAME = HR.Unique("site");
				website.WEBSITENAME = "本地招聘网";
				website.GETNEWRESUMECOUNTPAGE = site + "count";
				website.RESUMEPAGE = site + "resume";
				HR.Add(website);

				IJobWebsite job = ABOFactory.BOFactory.GetJobWebsiteBI(website.PROXYNAME);
				Assert.Equal(website.PROXYNAME, job.ProxyName);
				Assert.Equal(7, job.GetNewResumeCount("hruser", "secret"));
				// The join waits up to five seconds so posted is filled before it is read.
				server.Join(5000);
				Assert.Contains("username=hruser", posted);
				Assert.Contains("password=" + Operate.Md5("secret", 16), posted);
				website.Delete();
			}
			finally
			{
				// Stopping the listener in finally frees the port even when an assert fails.
				listener.Stop();
			}
		}
	}
}
