/*
 * Serves a seeded 256,000-byte random payload from a loopback HttpListener and shows DownloadForm
 * to fetch it into the given path or a temp file. The exit code is 0 only when the dialog returns
 * OK and the saved file is exactly the payload's length.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace DBConverter.Example
{
	/// <summary>
	/// 示例: 从本机 HTTP 服务下载一个文件, 由 DownloadForm 显示进度.
	/// 用法: DownloadExample.exe [保存路径]
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string target = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "download-example.bin");
			byte[] payload = new byte[256 * 1000];
			new Random(1).NextBytes(payload);

			// Port 0 lets the system choose a free port; the probe is stopped so that HttpListener
			// can take the same port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string url = "http://127.0.0.1:" + port + "/file.bin";
			HttpListener server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.Start();
			Thread serving = new Thread(delegate()
			{
				while (server.IsListening)
				{
					HttpListenerContext ctx;
					// GetContext throws once the server is stopped, which ends the loop and the
					// thread.
					try { ctx = server.GetContext(); } catch { return; }
					ctx.Response.ContentLength64 = payload.Length;
					ctx.Response.OutputStream.Write(payload, 0, payload.Length);
					ctx.Response.Close();
				}
			});
			// A background thread does not keep the process alive after Main returns.
			serving.IsBackground = true;
			serving.Start();

			DownloadForm form = new DownloadForm();
			form.URL = url;
			form.LocalFilePath = target;
			DialogResult result = form.ShowDialog();
			server.Stop();

			long size = File.Exists(target) ? new FileInfo(target).Length : 0;
			Console.WriteLine("{0} -> {1}: {2}, {3} bytes", url, target, result, size);
			return result == DialogResult.OK && size == payload.Length ? 0 : 1;
		}
	}
}
