/*
 * Checks that DownloadForm copies an HTTP response byte for byte into a file, by serving a fixed
 * random payload from an in-process HttpListener on loopback.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DBConverter;
using Xunit;

namespace Small.Tests
{
	public class DownloadFormTests
	{
		// DownloadForm fetches URL into LocalFilePath on its own thread and closes with OK.
		[Fact]
		public void DownloadsFromLocalServerToFile()
		{
			byte[] payload = new byte[50 * 1000 + 123];
			new Random(7).NextBytes(payload);
			// Binding a TcpListener to port 0 makes the system pick a free port, which is released
			// again so HttpListener can use it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.Start();
			new Thread(() =>
			{
				while (server.IsListening)
				{
					HttpListenerContext ctx;
					// GetContext throws once Stop is called in the finally block, which ends this
					// server thread.
					try { ctx = server.GetContext(); } catch { return; }
					ctx.Response.ContentLength64 = payload.Length;
					ctx.Response.OutputStream.Write(payload, 0, payload.Length);
					ctx.Response.Close();
				}
			}) { IsBackground = true }.Start();
			string target = Path.GetTempFileName();
			try
			{
				DownloadForm form = new DownloadForm();
				form.URL = "http://127.0.0.1:" + port + "/f";
				form.LocalFilePath = target;
				// ShowDialog blocks until the form closes, so the file is complete when it is read
				// back.
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.Equal(payload, File.ReadAllBytes(target));
			}
			finally
			{
				server.Stop();
				File.Delete(target);
			}
		}
	}
}
