/*
 * Renewal dialog shown after the trial has expired. On load it shows a serial made of the
 * decrypted trial end date, with dashes removed, followed by VerifyLicense.GetHardWareInfo. A
 * typed code that decrypts to text containing that machine string removes the trial flag value and
 * is stored re-encrypted as the new end date. Values live under
 * HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion, named VERSION uppercased plus "End" or "FLAG",
 * so VERSION must be set before the form loads.
 */
#region using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;

using hr.special;

#endregion

namespace velsanix
{
	/// <summary>
	/// Summary description for ContinueWork.
	/// </summary>
	public class ContinueWork : System.Windows.Forms.Form
	{
		#region 用户定义成员变量
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bntRegister;
		private System.Windows.Forms.Button bntOut;
		private System.Windows.Forms.TextBox txtSerialNumber;
		private System.Windows.Forms.TextBox txtRegCode;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		//定义变量，识别各个系统。（什么系统编译就给什么值）
		private string _version = null;

		#endregion

		#region 构造及析构函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ContinueWork()
		{
			#region Windows Form Designer generated code
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			#endregion
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ContinueWork));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.bntRegister = new System.Windows.Forms.Button();
			this.bntOut = new System.Windows.Forms.Button();
			this.txtSerialNumber = new System.Windows.Forms.TextBox();
			this.txtRegCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(24, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "序列号";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(24, 102);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "注册码";
			//
			// bntRegister
			//
			this.bntRegister.Location = new System.Drawing.Point(48, 136);
			this.bntRegister.Name = "bntRegister";
			this.bntRegister.TabIndex = 2;
			this.bntRegister.Text = "注册";
			this.bntRegister.Click += new System.EventHandler(this.bntRegister_Click);
			//
			// bntOut
			//
			this.bntOut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bntOut.Location = new System.Drawing.Point(184, 136);
			this.bntOut.Name = "bntOut";
			this.bntOut.TabIndex = 3;
			this.bntOut.Text = "退出";
			//
			// txtSerialNumber
			//
			this.txtSerialNumber.Location = new System.Drawing.Point(67, 56);
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.ReadOnly = true;
			this.txtSerialNumber.Size = new System.Drawing.Size(213, 21);
			this.txtSerialNumber.TabIndex = 4;
			this.txtSerialNumber.Text = "";
			//
			// txtRegCode
			//
			this.txtRegCode.Location = new System.Drawing.Point(67, 96);
			this.txtRegCode.Name = "txtRegCode";
			this.txtRegCode.Size = new System.Drawing.Size(213, 21);
			this.txtRegCode.TabIndex = 5;
			this.txtRegCode.Text = "";
			//
			// label3
			//
			this.label3.Font = new System.Drawing.Font("宋体", 9F);
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point(17, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(296, 21);
			this.label3.TabIndex = 6;
			this.label3.Text = "您的试用期己过期,续用请与管理员联系获取注册码!";
			//
			// ContinueWork
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(314, 175);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtRegCode);
			this.Controls.Add(this.txtSerialNumber);
			this.Controls.Add(this.bntOut);
			this.Controls.Add(this.bntRegister);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContinueWork";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "续用注册";
			this.Load += new System.EventHandler(this.ContinueWork_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region 用户定义程序

		/// <summary>
		/// 获得试用截止日期
		/// </summary>
		/// <returns></returns>
		private static string GetEndDate(string tempversion)
		{
			// Reads "<VERSION>End" and decrypts it. Decode returns null on bad data, which makes
			// the caller's Replace throw.
			return Decode(GetRegistryKeyValue(tempversion.ToUpper() + "End"));
		}

		/// <summary>
		/// 更新时删除试用注册码
		/// </summary>
		/// <param name="tempversion">供应商</param>
		public static void DeleteFlag(string tempversion)
		{
			// Deletes "<version>FLAG" only when it holds a non-empty value, so an absent flag is
			// skipped without error.
			string values = GetRegistryKeyValue(tempversion + "FLAG");
			if (values != null && values.Length > 0)
			{
				DeleteRegistryKey(tempversion + "FLAG");
			}
		}

		private static string Encode(string strInfo)
		{
			byte[] Key = { 1, 2, 3, 4, 5, 6, 7, 8 };
			byte[] IV = { 1, 2, 3, 4, 5, 6, 7, 8 };
			DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, desProvider.CreateEncryptor(Key, IV), CryptoStreamMode.Write);
			StreamWriter sw = new StreamWriter(cs);
			sw.Write(strInfo);
			sw.Flush();
			// FlushFinalBlock writes the padded last DES block; without it the output would be cut
			// short and would not decrypt.
			cs.FlushFinalBlock();
			sw.Flush();
			// GetBuffer returns the whole internal buffer, which can be longer than the data, so
			// only ms.Length bytes are encoded.
			return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
		}

		private static string Decode(string userLicense)
		{
			try
			{
				// Uses the same scheme as Encode, so values Encode produced decrypt here; its key
				// differs from the one in VerifyLicense.Decode. Bad Base64 or failed decryption
				// returns null.
				byte[] Key = { 1, 2, 3, 4, 5, 6, 7, 8 };
				byte[] IV = { 1, 2, 3, 4, 5, 6, 7, 8 };
				byte[] byEnc;
				try
				{
					byEnc = Convert.FromBase64String(userLicense);
				}
				catch
				{
					return null;
				}
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				MemoryStream ms = new MemoryStream(byEnc);
				CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(Key, IV), CryptoStreamMode.Read);
				StreamReader sr = new StreamReader(cs);
				return sr.ReadToEnd();
			}
			catch
			{
				return null;
			}
		}

		private static string GetRegistryKeyValue(string values)
		{
			try
			{
				object values1 = null;
				RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion");
				if (key != null)
				{
					values1 = key.GetValue(values);
					if (values1 != null)
						return values1.ToString();
				}
				// Returns an empty string, never null, when the key or value is missing or the
				// read fails.
				return string.Empty;
			}
			catch
			{
				return string.Empty;
			}
		}

		private static bool CreateRegistryKey(string strInfo, string values)
		{
			try
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion", true);
				key.SetValue(values, strInfo);
				return true;
			}
			catch
			{
				return false;
			}

		}

		private static bool DeleteRegistryKey(string strInfo)
		{
			try
			{
				RegistryKey registrykey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion", true);
				// DeleteValue throws when the value is absent or access is denied, and both cases
				// return false.
				registrykey.DeleteValue(strInfo);
				return true;
			}
			catch
			{
				return false;
			}

		}

		#endregion

		#region 用户定义属性
		/// <summary>
		/// 属性:系统标示
		/// </summary>
		public string VERSION
		{
			set
			{
				_version = value;
			}
			get
			{
				return _version;
			}
		}

		#endregion

		#region 用户定义事件

		/// <summary>
		/// 密匙注册
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bntRegister_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (txtRegCode.Text.Length > 0)
				{
					string serialNumber = "";
					//获得序列号
					serialNumber = hr.special.VerifyLicense.GetHardWareInfo();

					string str = Decode(this.txtRegCode.Text);

					// The match must be at an index greater than zero, so at least one character
					// must precede the machine string. Decoded "XS" with serial "S" passes and
					// stores Encode("X"). Decoded "S" alone matches at 0 and is rejected, as is an
					// empty serial, which matches at 0. A null serial makes IndexOf throw and
					// lands in the catch.
					if (str != null && str.IndexOf(serialNumber) > 0)
					{
						DeleteFlag(_version.ToUpper());
						// Replace removes every occurrence of the machine string, not just the
						// first.
						string strinfo = Encode(str.Replace(serialNumber, ""));

						if (CreateRegistryKey(strinfo, _version.ToUpper() + "End"))
						{
							MessageBox.Show("注册成功,您已经获得操作许可！");
							// Setting DialogResult closes a modally shown form and reports success
							// to the caller. A failed registry write shows no message and leaves
							// the form open.
							DialogResult = DialogResult.OK;
						}
					}
					else
					{
						MessageBox.Show("您提供的注册码不正确,请您核实后再输入！", "注册码错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show("您输入的注册码不能为空！");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("注册失败！请与管理联系,错误为:" + ex.Message);
				return;
			}

		}

		private void ContinueWork_Load(object sender, System.EventArgs e)
		{
			try
			{
				// If the end date cannot be decoded, or VERSION is null, this throws. Only an
				// error message appears and the serial box stays empty.
				this.txtSerialNumber.Text = GetEndDate(_version).Replace("-", "") + hr.special.VerifyLicense.GetHardWareInfo();

			}
			catch (Exception ex)
			{
				MessageBox.Show("序列号获取失败！");
			}
		}

		#endregion
	}
}
