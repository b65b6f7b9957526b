/*
 * Windows Forms front end that lists file records from a file business object in a grid and moves
 * file content between those records and disk. Main sets global database parameters and then runs
 * the form, and Load binds the grid through ResetDataSource, which the refresh, delete and save
 * actions also call. Every action works through the one shared _filebi instance. Handlers first
 * set its IDValue or its record fields and then call OpenFileTo, UpdateFromFile, Update, Insert,
 * UpdateRows or DeleteByCondition, so that state must be in place before each call. Most literal
 * text is stored as Base64 and turned into strings at run time by TextDecoder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ReportManager
{
	/// <summary>
	/// ReportManagerMainForm、
	/// </summary>
	public class ReportManagerMainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Grid bound to the DataView from ResetDataSource; the handlers read the current row's
		/// values from it by column name.
		/// </summary>
		private rennenex.windows.ui.janus.JanusDataGrid dgMain;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Button fields are created and wired to their Click handlers in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Button btnSelectReportFile;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Button btnReflesh;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDownloadAll;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		//FileBI 修改为默认
		private rennenex.business.bi.FileBI _filebi = rennenex.business.ABusinessFactory.BusinessFactory.CreateFileBI();

		public ReportManagerMainForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container; the finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportManagerMainForm));
			this.dgMain = new rennenex.windows.ui.janus.JanusDataGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDownloadAll = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnReflesh = new System.Windows.Forms.Button();
			this.btnDownload = new System.Windows.Forms.Button();
			this.btnSelectReportFile = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgMain
			// 
			this.dgMain.AcceptsEscape = false;
			this.dgMain.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.AlternatingColors = true;
			this.dgMain.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(242)), ((System.Byte)(250)));
			this.dgMain.BackColor = System.Drawing.Color.GhostWhite;
			this.dgMain.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.dgMain.CardColumnHeaderFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.FilterText = "";
			this.dgMain.Font = new System.Drawing.Font(TextDecoder.DecodeBase64Text("WwBdAC0AZABJAG4AZQBmAP+dGwBdAC0A"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgMain.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(205)), ((System.Byte)(187)));
			this.dgMain.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
			this.dgMain.GroupByBoxInfoText = TextDecoder.DecodeBase64Text("imIXUtZi/WIwUtmPzJHbj0yIBlLEfigAL2UBYxpZF1IpAA==");
			this.dgMain.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dgMain.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(242)), ((System.Byte)(240)));
			this.dgMain.HeaderFormatStyle.Font = new System.Drawing.Font(TextDecoder.DecodeBase64Text("WwBdAC0AZABJAG4AZQBmAP+dGwBdAC0A"), 8F);
			this.dgMain.HeaderFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.dgMain.IsShowOrder = false;
			this.dgMain.Location = new System.Drawing.Point(0, 0);
			this.dgMain.ModuleName = "";
			this.dgMain.Name = TextDecoder.DecodeBase64Text("dAB3AA==");
			this.dgMain.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.dgMain.RecordNavigator = true;
			this.dgMain.RecordNavigatorText = TextDecoder.DecodeBase64Text("sItVXzoAfAAwUg==");
			this.dgMain.ReportFooter = "";
			this.dgMain.ReportHeader = "";
			this.dgMain.ReportModuleName = "";
			this.dgMain.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dgMain.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dgMain.Size = new System.Drawing.Size(624, 389);
			this.dgMain.TabIndex = 15;
			this.dgMain.ThemedAreas = ((Janus.Windows.GridEX.ThemedArea)(0));
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnDownloadAll);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnReflesh);
			this.panel1.Controls.Add(this.btnDownload);
			this.panel1.Controls.Add(this.btnSelectReportFile);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 389);
			this.panel1.Name = TextDecoder.DecodeBase64Text("MAAQAA==");
			this.panel1.Size = new System.Drawing.Size(624, 48);
			this.panel1.TabIndex = 16;
			// 
			// btnDownloadAll
			// 
			this.btnDownloadAll.Location = new System.Drawing.Point(288, 16);
			this.btnDownloadAll.Name = TextDecoder.DecodeBase64Text("MAAQAA==");
			this.btnDownloadAll.Size = new System.Drawing.Size(75, 23);
			this.btnDownloadAll.TabIndex = 5;
			this.btnDownloadAll.Text = TextDecoder.DecodeBase64Text("C059j0BiCWc=");
			this.btnDownloadAll.Click += new System.EventHandler(this.btnDownloadAll_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(112, 16);
			this.btnSave.Name = TextDecoder.DecodeBase64Text("YgB0AG4AUwBhAHYAZQA=");
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = TextDecoder.DecodeBase64Text("3U9YW+5POWU=");
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDelete.Location = new System.Drawing.Point(520, 16);
			this.btnDelete.Name = TextDecoder.DecodeBase64Text("YgB0AG4ARABlAGwAZQB0AGUA");
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = TextDecoder.DecodeBase64Text("");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnReflesh
			// 
			this.btnReflesh.Location = new System.Drawing.Point(24, 16);
			this.btnReflesh.Name = TextDecoder.DecodeBase64Text("YgB0AG4AUgBlAGYAbABlAHMAaAA=");
			this.btnReflesh.Size = new System.Drawing.Size(75, 23);
			this.btnReflesh.TabIndex = 2;
			this.btnReflesh.Text = TextDecoder.DecodeBase64Text("N1KwZQ==");
			this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
			// 
			// btnDownload
			// 
			this.btnDownload.Location = new System.Drawing.Point(376, 16);
			this.btnDownload.Name = TextDecoder.DecodeBase64Text("MAAQAA==");
			this.btnDownload.Size = new System.Drawing.Size(75, 23);
			this.btnDownload.TabIndex = 1;
			this.btnDownload.Text = TextDecoder.DecodeBase64Text("");
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnSelectReportFile
			// 
			this.btnSelectReportFile.Location = new System.Drawing.Point(200, 16);
			this.btnSelectReportFile.Name = TextDecoder.DecodeBase64Text("MAAQAA==");
			this.btnSelectReportFile.Size = new System.Drawing.Size(75, 23);
			this.btnSelectReportFile.TabIndex = 0;
			this.btnSelectReportFile.Text = TextDecoder.DecodeBase64Text("Ck4gT6ViaIg=");
			this.btnSelectReportFile.Click += new System.EventHandler(this.btnSelectReportFile_Click);
			// 
			// ReportManagerMainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(624, 437);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = TextDecoder.DecodeBase64Text("UgBlAHAAbwByAHQATQBhAG4AYQBnAGUAcgBNAGEAaQBuAEYAbwByAG0A");
			this.Text = "\x6620\x53cd\x6587\x4ef6\x7ba1\x7406\x7a0b\x5e8f\x002d\x0075\x006e\x0069\x0074\x0065\x0064";
			this.Load += new System.EventHandler(this.ReportManagerMainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Database type and connection string are set before the form is constructed and run,
			// so they are already in place when the form loads.
			rennenex.util.system.GlobalParams.dbType =1;
			rennenex.util.system.GlobalParams.dbConnectionString = rennenex.db.ConnectInfo.GetConnectInfo(TextDecoder.DecodeBase64Text("ZQBoAHIA"));

			Application.Run(new ReportManagerMainForm());
		}
		#region
		/// <summary>
		/// Rebinds the grid to a fresh query result and rebuilds its columns from that source with
		/// RetrieveStructure, so the column layout follows whatever the query returns.
		/// </summary>
		private void ResetDataSource()
		{
			dgMain.DataSource = ((rennenex.business.BusinessInterface)_filebi).QueryByCondition(TextDecoder.DecodeBase64Text("JwA="));
			dgMain.RetrieveStructure();
		}

		/// <summary>
		/// Returns the path of one chosen existing file, or null when the dialog is cancelled or
		/// throws; an exception is shown in a message box instead of propagating, so callers only
		/// need to check for null or empty.
		/// </summary>
		private string GetOpenPath()
		{
			try 
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Title = TextDecoder.DecodeBase64Text("6y5OTz+YVE4AdBWWQW5t/l9mAGkAbABlCTcAXwplUWIA");
				openFileDialog.Filter = TextDecoder.DecodeBase64Text("FRlmAGkAbABlcyhub1YAbwJNKgAuE3v3ACkASBlnAGkAZABQb2FfOVGzAyhtAG8AbgBlFI9rACkA/ytaakAALhN795BScVpVAG6fAC4AcRlcX0BUkyhtBXaQTfaQJgAuABMOKAB0/1F3/2rvBXaQKQAxAHwAcwAqAC4ABAAGA5oUCgALAAkAMgOaFLBqkFL8K1RtXypiQENv2YDzAQQAExQSAIQBAwBOlee+uQAvAHM6XlcqAC4ABAAG");
				// FilterIndex 1 preselects the first filter pair of the Filter string.
				openFileDialog.FilterIndex = 1;
				openFileDialog.RestoreDirectory = true;
				openFileDialog.Multiselect = false;
				openFileDialog.RestoreDirectory = true;
				openFileDialog.CheckFileExists = true;
				openFileDialog.CheckPathExists = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					return openFileDialog.FileName; 
				}
				else
				{
					return null;
				}
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message, TextDecoder.DecodeBase64Text("0GM6eQ=="), MessageBoxButtons.OK, MessageBoxIcon.Information );
				return null;
			}
		}

		/// <summary>
		/// Same contract as GetOpenPath, with the dialog pre-filled with the given file name; only
		/// the folder must exist, not the file.
		/// </summary>
		private string GetSavePath(string filename)
		{
			try 
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = TextDecoder.DecodeBase64Text("6y5OTz+YVE4AdBWWQW5t/l9mAGkAbABlCTcAXwplUWIA");
				saveFileDialog.FileName = filename;
				saveFileDialog.Filter = TextDecoder.DecodeBase64Text("oUz//1lmAGkAbABlcyhub1YAbwJObwBwbxuLKgAuE3v3ACkA");
				saveFileDialog.FilterIndex = 1;
				saveFileDialog.RestoreDirectory = true;
				saveFileDialog.CheckPathExists = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					return saveFileDialog.FileName; 
				}
				else
				{
					return null;
				}
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Message, TextDecoder.DecodeBase64Text("0GM6eQ=="), MessageBoxButtons.OK, MessageBoxIcon.Information );
				return null;
			}
		}
		#endregion

		private void ReportManagerMainForm_Load(object sender, System.EventArgs e)
		{
			ResetDataSource();
		}

		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			// Acts only when a grid row is current and it is a data record, so group and other
			// non-record rows are ignored.
			if (dgMain.Row>=0 && dgMain.GetRow().RowType == Janus.Windows.GridEX.RowType.Record)
			{
				string fileName = GetSavePath(dgMain.GetValue(TextDecoder.DecodeBase64Text("RgBJAEwARQBOAEEATQBF")).ToString() );
				if (fileName != null && fileName.Length > 0) 
				{
					try 
					{
						// The row's ID value goes onto the shared object first, then OpenFileTo is
						// called with the chosen path; any exception only shows its message.
						_filebi.IDValue = dgMain.GetValue(TextDecoder.DecodeBase64Text("SQBE")).ToString() ;
						_filebi.OpenFileTo(fileName);
					}
					catch(Exception ex) 
					{
						MessageBox.Show(ex.Message);

					}
				}
			}
		}

		private void btnDownloadAll_Click(object sender, System.EventArgs e)
		{
			// Runs a fresh query instead of reading the grid's data source.
			System.Data.DataView dv = ((rennenex.business.BusinessInterface)_filebi).QueryByCondition(TextDecoder.DecodeBase64Text("JwA="));
			if (dv != null && dv.Count >0)
			{
				// The target folder is created when missing, before any OpenFileTo call uses it as
				// a prefix.
				if (!System.IO.Directory.Exists(TextDecoder.DecodeBase64Text("6WBnUFggAC4AXw==")))
				{
					System.IO.Directory.CreateDirectory(TextDecoder.DecodeBase64Text("6WBnUFggAC4AXw=="));
				}
				// Each pass sets IDValue and then calls OpenFileTo with the fixed folder prefix
				// plus that row's file-name column; an exception in any pass ends the loop and is
				// not caught here.
				for (int i =0;i<dv.Count;i++)
				{
					_filebi.IDValue = dv[i][TextDecoder.DecodeBase64Text("SQBE")].ToString();
					_filebi.OpenFileTo(TextDecoder.DecodeBase64Text("6WBnUGgiXgAuAF8A") + dv[i][TextDecoder.DecodeBase64Text("RgBJAEwARQBOAEEATQBF")].ToString());
				}
				MessageBox.Show(TextDecoder.DecodeBase64Text("vFMpjxlcWZVYijYJdF9oiGgiAABf9VLRCpxXPV6Qioi5ZyKJnYDrdQJfp1liT5diqWjnfu5XqGiKGzGA0GSCioEqaCFatmPvcyFlMWEiAABfpGzipH67dt0U62l/4l8lZypnQ1Ax5YPBclyAAABf"));
			}
		}

		private void btnSelectReportFile_Click(object sender, System.EventArgs e)
		{
			if (dgMain.Row>=0 && dgMain.GetRow().RowType == Janus.Windows.GridEX.RowType.Record)
			{
				string fileName = GetOpenPath(); 
				if (fileName != null && fileName.Length>0)
				{
					// The physical name is read from the grid before the update calls so it can be
					// put back on the object after UpdateFromFile. The record is then saved with
					// Update and copied out under the folder prefix plus that name. A false result
					// at either step ends the chain without a message.
					_filebi.IDValue =  dgMain.GetValue(TextDecoder.DecodeBase64Text("SQBE")).ToString();
					string phyname = dgMain.GetValue(TextDecoder.DecodeBase64Text("UABIAFkAUwBJAEMAQQBMAE4AQQBNAEUA")).ToString();
					if (_filebi.UpdateFromFile(fileName))
					{
						((rennenex.business.bi.DefaultFileBI)_filebi).PHYSICALNAME = phyname;
						if (_filebi.Update())
						{
							_filebi.OpenFileTo(TextDecoder.DecodeBase64Text("6WBnUGgiXgAuAF8A")+phyname);
							MessageBox.Show(TextDecoder.DecodeBase64Text("vFMpjxlcWZVYijYJdF9oiGgiAABf9VLRCpxXPV6QioiQ9Y3LeFNkxU6/d1Nzc0p1CY5mCQ6fdXZROpJVAABf"));
						}
					}

				}
			}
		}

		private void btnReflesh_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless Yes is chosen in the confirmation box.
			if (MessageBox.Show(TextDecoder.DecodeBase64Text("FlSqdIJulGwAnZFEADaB84CSYy5tKJFMK1VWaClbKZAA002fAAB/oIWX/w=="),TextDecoder.DecodeBase64Text("0GM6eQ=="), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				System.Data.DataView dv ;
				dv = ((rennenex.business.BusinessInterface)_filebi).QueryByCondition(TextDecoder.DecodeBase64Text("JwA="));

				// Files matching the pattern are compared with existing records through a
				// RowFilter on the physical-name column, and a file becomes a new record only when
				// the filter leaves zero rows.
				if (System.IO.Directory.Exists(TextDecoder.DecodeBase64Text("6WBnUCAAAC8AUABSAGkAbgB0AFQAZQBtAHAA")))
				{
					string[] files = System.IO.Directory.GetFiles( TextDecoder.DecodeBase64Text("6WBnUCAAAC8AUABSAGkAbgB0AFQAZQBtAHAAXwBcAGYAaQBsAHQAZQBzAB0gAC4AcgBlAHAAdAA="), TextDecoder.DecodeBase64Text("KgAuAHIAcAB0AA=="));
					for (int i=0;i<files.Length; i++) 
					{
						// Keeps only the text after the last occurrence of the separator string;
						// when there is none, LastIndexOf returns -1 and the whole path is kept.
						string name = files[i].Substring(files[i].LastIndexOf(TextDecoder.DecodeBase64Text("XAA=")) +1);
						// Single quotes are doubled, so a name such as O'Neil becomes O''Neil and
						// stays a valid quoted literal in the filter expression.
						dv.RowFilter = TextDecoder.DecodeBase64Text("cABoAHkAcwBpAGMAYQBsAG4AYQBtAGUAPQAnAA==")+name.Replace("'", "''")+TextDecoder.DecodeBase64Text("JwA=");
						if (dv.Count == 0)
						{
							((rennenex.business.bi.DefaultFileBI)_filebi).CHANGEDATE = System.DateTime.Now.ToString(TextDecoder.DecodeBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
							((rennenex.business.bi.DefaultFileBI)_filebi).CREATEDATE = System.DateTime.Now.ToString(TextDecoder.DecodeBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
							((rennenex.business.bi.DefaultFileBI)_filebi).FILENAME = name;
							((rennenex.business.bi.DefaultFileBI)_filebi).FILETYPE = TextDecoder.DecodeBase64Text("+3zffqViaIg=");
							((rennenex.business.bi.DefaultFileBI)_filebi).ISZIPPED = TextDecoder.DecodeBase64Text("JlQ=");
							((rennenex.business.bi.DefaultFileBI)_filebi).PHYSICALNAME = name;
							// UpdateFromFile runs only when Insert reports success, and its own
							// result is not checked.
							if (_filebi.Insert() )
							{
								_filebi.UpdateFromFile(files[i]);
							}

						}

					}
				}
				// The grid is rebound after the scan whether or not any file was added.
				ResetDataSource();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			
			// On success a message is shown and the grid is reloaded; when the call returns false,
			// nothing is shown.
			if (_filebi.DeleteByCondition(TextDecoder.DecodeBase64Text("")) )
			{
				MessageBox.Show(TextDecoder.DecodeBase64Text("ck7YcPZolYjzY9yAU3ge/0q/ACAAVQBUAEYALQA4ECBeMHYQZQKHlUFs/YOojvJmlCwAEIhjBTCPVC1ZSDlUOmHiYMeaXVIeTns4ff5RwABfLntVrTpHgADKXR4xLYsAyACdlQYZa7LodZJhBpSTwgCWZFaMROGheUOHq3ITkQ6WsgDLX3/l/4JCM3Ek3cpIOoRTiZx7JAB5WFH/llBWUhZndABoiGgiXyk="));
				ResetDataSource();
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The cast expects the grid to still be bound to the DataView from ResetDataSource.
			// UpdateRows receives that view with the user's edits, and the grid reloads only when
			// it returns true.
			System.Data.DataView dv = (System.Data.DataView)dgMain.DataSource;
			if (dv != null && _filebi.UpdateRows(dv) )
			{
				MessageBox.Show(TextDecoder.DecodeBase64Text("UrhYcCX7dYQAJv9NzoODvE7kfq9eyQDvVm9YcEJmzIRWUo4fE4MoUnBWUmBtkPySlDsA"));
				ResetDataSource();
			}
		}
	}
}
