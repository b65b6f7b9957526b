/*
 * A drop-down of category names for one kind plus a button that opens a small list dialog over the
 * same items. Setting KindName refills the list from the type business object. TypeName reads the
 * combo's text, and setting it selects the matching item, adding the name as an item when the
 * combo only allows list values. Selection and text changes are raised as TypeNameChanged.
 * NotIsOnly switches between a fixed list and free text and keeps the current text across the
 * switch.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using rennenex.business;
using rennenex.business.bi;

namespace rennenex.windows.ui
{
	/// <summary>
	/// 类别选择框：列出一个大类（KindName）下的类别，TypeName为选中的类别名称，
	/// 按钮打开类别列表窗体选择
	/// </summary>
	public class rennenexCategoryControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ComboBox cboType;
		private System.Windows.Forms.Button btnSelect;
		private string _kindname;
		private string _formtitle;
		private int _formheight = 0;
		private bool _bReadonly = false;
		private bool _bSort = false;
		private bool _bNotIsOnly = false;

		/// <summary>
		/// 选中的类别改变时触发
		/// </summary>
		public event EventHandler TypeNameChanged;

		public rennenexCategoryControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cboType = new System.Windows.Forms.ComboBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cboType
			// 
			this.cboType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.Location = new System.Drawing.Point(0, 0);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(136, 20);
			this.cboType.TabIndex = 0;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_TextChanged);
			this.cboType.TextChanged += new System.EventHandler(this.cboType_TextChanged);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Location = new System.Drawing.Point(138, 0);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(22, 20);
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Text = "...";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// rennenexCategoryControl
			// 
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.cboType);
			this.Name = "rennenexCategoryControl";
			this.Size = new System.Drawing.Size(160, 21);
			this.ResumeLayout(false);
		}

		#region 属性
		/// <summary>
		/// 大类名称，设置后列出该大类下的类别
		/// </summary>
		public string KindName
		{
			get{return _kindname;}
			set
			{
				_kindname = value;
				// A null or empty kind name is stored but leaves the current items untouched.
				if(value != null && value.Length > 0)
				{
					LoadTypes();
				}
			}
		}

		/// <summary>
		/// 选中的类别名称
		/// </summary>
		public string TypeName
		{
			get{return cboType.Text;}
			set
			{
				string name = value == null ? "" : value;
				int index = cboType.FindStringExact(name);
				// Example: with items "A" and "B" in DropDownList mode, setting "C" appends "C"
				// and selects it. In DropDown mode the name is not added, and the branch below
				// types "C" in with no selection.
				if(index < 0 && name.Length > 0 && cboType.DropDownStyle == ComboBoxStyle.DropDownList)
				{
					// 不在列表中的值也要能显示出来
					index = cboType.Items.Add(name);
				}
				if(index >= 0)
				{
					cboType.SelectedIndex = index;
				}
				else
				{
					// The selection is cleared before the text is written, so an empty name leaves
					// the box blank.
					cboType.SelectedIndex = -1;
					cboType.Text = name;
				}
			}
		}

		/// <summary>
		/// 只读时不能改变类别
		/// </summary>
		public bool IsReadonly
		{
			get{return _bReadonly;}
			set
			{
				_bReadonly = value;
				cboType.Enabled = !value;
				btnSelect.Enabled = !value;
			}
		}

		/// <summary>
		/// 类别是否按名称排序
		/// </summary>
		public bool IsSort
		{
			get{return _bSort;}
			set
			{
				_bSort = value;
				cboType.Sorted = value;
			}
		}

		/// <summary>
		/// 为true时可以输入列表之外的类别
		/// </summary>
		public bool NotIsOnly
		{
			get{return _bNotIsOnly;}
			set
			{
				_bNotIsOnly = value;
				// The text is read before the style changes and set again after it. In the
				// fixed-list style, TypeName then adds an unlisted name as an item so it is still
				// shown.
				string text = cboType.Text;
				cboType.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				TypeName = text;
			}
		}

		/// <summary>
		/// 类别选择窗体的标题
		/// </summary>
		public string FormTitle
		{
			get{return _formtitle;}
			set{_formtitle = value;}
		}

		/// <summary>
		/// 类别选择窗体的高度，0为默认高度
		/// </summary>
		public int FormHeight
		{
			get{return _formheight;}
			set{_formheight = value;}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 在列表中加入一个类别（已有时不加）
		/// </summary>
		public void InsertNewType(string typename)
		{
			if(typename != null && cboType.FindStringExact(typename) < 0)
			{
				// New names go to the top of the list, not the end.
				cboType.Items.Insert(0, typename);
			}
		}
		#endregion

		#region 私有函数
		private void LoadTypes()
		{
			// The current text is kept so that TypeName can reselect it once the list is rebuilt.
			string text = cboType.Text;
			cboType.Items.Clear();
			TypeBI typebi = ABusinessFactory.BusinessFactory.CreateTypeBI();
			DataView dv = typebi.QueryByKindName(_kindname);
			// The list is filled only when the result has the type-name column; otherwise it stays
			// empty. Repeated names in the result are added once.
			if(dv != null && dv.Table.Columns.Contains(TypeEnColumn.TYPENAME))
			{
				for(int i = 0; i < dv.Count; i++)
				{
					string typename = dv[i][TypeEnColumn.TYPENAME].ToString();
					if(cboType.FindStringExact(typename) < 0)
					{
						cboType.Items.Add(typename);
					}
				}
			}
			if(text.Length > 0)
			{
				TypeName = text;
			}
		}

		/// <summary>
		/// Wired to both SelectedIndexChanged and TextChanged of the combo.
		/// </summary>
		private void cboType_TextChanged(object sender, EventArgs e)
		{
			if(TypeNameChanged != null)
			{
				TypeNameChanged(this, EventArgs.Empty);
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			// Builds the dialog each time it is opened. The list copies the combo's items with the
			// current text preselected, and both the OK button and a double-click close it with
			// OK. The title falls back to KindName, and the height falls back to 240 when
			// FormHeight is 0.
			Form frm = new Form();
			frm.Text = (_formtitle != null && _formtitle.Length > 0) ? _formtitle : _kindname;
			frm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.ShowInTaskbar = false;
			frm.ClientSize = new Size(200, _formheight > 0 ? _formheight : 240);
			ListBox lst = new ListBox();
			lst.Dock = DockStyle.Fill;
			foreach(object item in cboType.Items)
			{
				lst.Items.Add(item);
			}
			lst.SelectedIndex = lst.FindStringExact(cboType.Text);
			Button btnOk = new Button();
			btnOk.Text = "确定";
			btnOk.Dock = DockStyle.Bottom;
			btnOk.DialogResult = DialogResult.OK;
			lst.DoubleClick += delegate(object s, EventArgs args) { frm.DialogResult = DialogResult.OK; };
			frm.Controls.Add(lst);
			frm.Controls.Add(btnOk);
			frm.AcceptButton = btnOk;
			// TypeName changes only on an OK result with an item selected; cancelling leaves it as
			// it was.
			if(frm.ShowDialog(this.FindForm()) == DialogResult.OK && lst.SelectedItem != null)
			{
				TypeName = lst.SelectedItem.ToString();
			}
			frm.Dispose();
		}
		#endregion
	}
}
