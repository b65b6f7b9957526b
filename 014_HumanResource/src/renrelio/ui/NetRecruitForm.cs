/*
 * Embeds a web browser that opens a recruitment website and sends resume pages to a separate
 * details form. The site list comes from WebsiteBI, and each choice's proxy name selects an
 * IJobWebsite object from the factory. That object supplies the main URL, which carries the
 * factory's web credentials, and the list of resume URL fragments. Browse and load both write or
 * read the shared GlobalParams.proxyname. Navigation to a resume fragment and any popup window are
 * both routed into the browser on detailsform.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using renrelio.business;
using renrelio.business.bi;
using rennenex.business;
using rennenex.business.common;
using rennenex.util.system;
	
namespace renrelio.ui
{
	/// <summary>
	/// 网上招聘
	/// </summary>
	public class NetRecruitForm : rennenex.windows.DockContentEx
	{
		private AxSHDocVw.AxWebBrowser RecruitBrowser;
		
		/// <summary>
		/// One details form is reused for every resume page and popup for the lifetime of this
		/// form.
		/// </summary>
		private NetDetailsForm detailsform = new NetDetailsForm();
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSites;

		/// <summary>
		/// Set in NetRecruitForm_Load and replaced on each Browse; BeforeNavigate2 reads its resume
		/// URL list on every navigation.
		/// </summary>
		IJobWebsite _jobbi = null;
		humanresource.business.bi.WebsiteBI _websitebi =  humanresource.business.ABusinessFactory.BusinessFactory.CreateWebsiteBI();
		private System.Windows.Forms.Button btnSetWebSite;
		private rennenex.windows.ui.common.rennenexCaption xbCaption;
		public NetRecruitForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetRecruitForm));
			this.RecruitBrowser = new AxSHDocVw.AxWebBrowser();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.cmbSites = new System.Windows.Forms.ComboBox();
			this.btnSetWebSite = new System.Windows.Forms.Button();
			this.xbCaption = new rennenex.windows.ui.common.rennenexCaption();
			((System.ComponentModel.ISupportInitialize)(this.RecruitBrowser)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// RecruitBrowser
			// 
			this.RecruitBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RecruitBrowser.Enabled = true;
			this.RecruitBrowser.Location = new System.Drawing.Point(0, 67);
			this.RecruitBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("RecruitBrowser.OcxState")));
			this.RecruitBrowser.Size = new System.Drawing.Size(816, 530);
			this.RecruitBrowser.TabIndex = 15;
			this.RecruitBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.RecruitBrowser_BeforeNavigate2);
			this.RecruitBrowser.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(this.RecruitBrowser_NewWindow2);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btnBrowse);
			this.panel1.Controls.Add(this.cmbSites);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 19);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(816, 48);
			this.panel1.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "选择人才网：";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(312, 16);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "打开";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// cmbSites
			// 
			this.cmbSites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSites.Location = new System.Drawing.Point(120, 16);
			this.cmbSites.Name = "cmbSites";
			this.cmbSites.Size = new System.Drawing.Size(192, 20);
			this.cmbSites.TabIndex = 0;
			// 
			// btnSetWebSite
			// 
			this.btnSetWebSite.Location = new System.Drawing.Point(592, 40);
			this.btnSetWebSite.Name = "btnSetWebSite";
			this.btnSetWebSite.Size = new System.Drawing.Size(96, 23);
			this.btnSetWebSite.TabIndex = 3;
			this.btnSetWebSite.Text = "招聘网设置(&w)";
			this.btnSetWebSite.Click += new System.EventHandler(this.btnSetWebSite_Click);
			// 
			// xbCaption
			// 
			this.xbCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.xbCaption.Location = new System.Drawing.Point(0, 0);
			this.xbCaption.Name = "xbCaption";
			this.xbCaption.Size = new System.Drawing.Size(816, 19);
			this.xbCaption.TabIndex = 194;
			// 
			// NetRecruitForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(816, 597);
			this.Controls.Add(this.RecruitBrowser);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnSetWebSite);
			this.Controls.Add(this.xbCaption);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NetRecruitForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "招聘网站";
			this.Load += new System.EventHandler(this.NetRecruitForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.RecruitBrowser)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ShowWebBrowser(ref AxSHDocVw.AxWebBrowser browser, string strurl)
		{
			// Navigate2 takes its arguments by ref as object, so the URL is boxed and null is
			// passed for the four unused optional arguments.
			object strURL = strurl;
			object oMissing = null;
			browser.Navigate2(ref strURL, 
				ref oMissing, ref oMissing, ref oMissing, ref oMissing);
		}

		private void NetRecruitForm_Load(object sender, System.EventArgs e)
		{
			xbCaption.SetParent(this);
			this.cmbSites.DisplayMember = "websitename";
			this.cmbSites.ValueMember = "proxyname";

			// DisplayMember and ValueMember are set before DataSource, so the combo shows website
			// names and SelectedValue yields the proxy name.
			this.cmbSites.DataSource = this._websitebi.QueryByCondition(null);
			// Any exception from these steps ends the setup without a message, which leaves the
			// browser on its initial page.
			try
			{

				_jobbi = ABOFactory.BOFactory.GetJobWebsiteBI(rennenex.util.system.GlobalParams.proxyname);
				
				string name = ABOFactory.BOFactory.WebUserName;
				string pwd = ABOFactory.BOFactory.WebPassword;
				string exct = "";
				// When the site reports a failed status for the stored credentials, the
				// configuration dialog opens modally. The main URL is then built from credentials
				// read again from the factory.
				if(this._jobbi.GetStatus(name,pwd,ref exct) == false )
				{
					WebsiteConfigForm frm = new WebsiteConfigForm();
					frm.ShowDialog();
				}
				this.ShowWebBrowser(ref this.RecruitBrowser, 
					this._jobbi.GetMainURL(ABOFactory.BOFactory.WebUserName, ABOFactory.BOFactory.WebPassword));
				// The site selector is hidden only when a non-empty global proxy name matches the
				// proxy of the site object just loaded.
				if((rennenex.util.system.GlobalParams.proxyname != null)
					&& (rennenex.util.system.GlobalParams.proxyname.Length > 0) 
					&& (this._jobbi.ProxyName != null)
					&& (this._jobbi.ProxyName == rennenex.util.system.GlobalParams.proxyname) )
				{
					this.panel1.Visible = false;
				}			
			}
			catch 
			{
			}
		}

		private void RecruitBrowser_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			// Popups open inside the details form's browser instead of a new window.
			e.ppDisp = this.detailsform.axWebBrowser1.Application;
		}

		private void RecruitBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			string curl = e.uRL.ToString();
			object oMissing = null;
			string[] urls = this._jobbi.GetResumeURLs();
			for(int i=0;i<urls.Length;i++)
			{

				// The match is a case-insensitive substring test, and the first matching fragment
				// wins. For example, a fragment "resume" matches a URL containing "Resume".
				if(e.uRL.ToString().ToLower().IndexOf(urls[i].ToLower()) >= 0 )
				{
					this.detailsform.axWebBrowser1.Navigate2(ref e.uRL,
						ref oMissing, ref oMissing, ref oMissing, ref oMissing);
					// Cancelling keeps the main browser on its page while the details browser
					// loads the resume.
					e.cancel = true;
					break;
				}
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			if(cmbSites.SelectedValue != null)
			{
				// This writes the global proxy name, so a later NetRecruitForm_Load also uses the
				// site chosen here.
				GlobalParams.proxyname = cmbSites.SelectedValue.ToString();
				_jobbi = ABOFactory.BOFactory.GetJobWebsiteBI(rennenex.util.system.GlobalParams.proxyname);
				string name = ABOFactory.BOFactory.WebUserName;
				string pwd = ABOFactory.BOFactory.WebPassword;
				ShowWebBrowser(ref this.RecruitBrowser, 
					this._jobbi.GetMainURL(name, pwd));
			}
		}

		private void btnSetWebSite_Click(object sender, System.EventArgs e)
		{
			HumanResource.WebSiteUpdateForm frm = new HumanResource.WebSiteUpdateForm();
			if(frm.ShowDialog() == DialogResult.OK)
			{

				this.cmbSites.DisplayMember = "websitename";
				this.cmbSites.ValueMember = "proxyname";

				// After the site settings dialog returns OK, the list is re-queried so that added
				// or changed sites appear.
				this.cmbSites.DataSource = this._websitebi.QueryByCondition(null);

			}
		}
	}
}
