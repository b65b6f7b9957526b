/*
 * Window hosting a WebBrowser ActiveX control that shows itself when a navigation starts and hides
 * instead of closing, so one instance can be reused for further pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renrelio.ui
{
	/// <summary>
	/// 简历详细信息：网上招聘中打开的简历页面在此窗口的浏览器中显示。
	/// </summary>
	public class NetDetailsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The field is public, so code outside the form can reach the browser.
		/// </summary>
		public AxSHDocVw.AxWebBrowser axWebBrowser1;

		public NetDetailsForm()
		{
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			this.axWebBrowser1.Dock = DockStyle.Fill;
			this.axWebBrowser1.Name = "axWebBrowser1";
			this.axWebBrowser1.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser1_BeforeNavigate2);
			this.Controls.Add(this.axWebBrowser1);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			this.ClientSize = new Size(760, 540);
			this.Font = new Font("宋体", 9F);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "简历详细信息";
		}

		/// <summary>页面在此打开时窗口随之显示。</summary>
		private void axWebBrowser1_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			// A hidden window is shown again and brought to the front on every navigation.
			if (!this.Visible) this.Show();
			this.Activate();
		}

		/// <summary>关闭时只隐藏，供下一份简历使用。</summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Because the close is always cancelled, closing by the user never disposes the form.
			e.Cancel = true;
			this.Hide();
		}
	}
}
