/*
 * Dialog for the main form's MDI background. The user picks an image, chooses tile, center or
 * stretch in the combo box, previews it on the main form, and saves or deletes it as the logged-in
 * user's desk background through UserExpandBI. Every handler works on the MainEnterpriseForm
 * passed in through MAIN, so that property must be set before any button is used. The combo text
 * maps to a stored position word: 平铺 to "file", 居中 to "logo" and 拉伸 to "draw".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraNavBar;
using rennenex.business;
using RenneNex.util;

namespace velsanix.project
{
    public partial class SetBackground : Form
    {
        public MainEnterpriseForm MAIN
        {
            set { _main = value; }
            get { return _main; }
        }
        private MainEnterpriseForm _main = null;
        private humanresource.business.bi.UserExpandBI _userbi = new humanresource.business.bo.UserExpandBO();
        private string _fileName = null;
        /// <summary>
        /// Stored position word. It starts as "draw", the stretch layout, until a selection changes
        /// it.
        /// </summary>
        private string _position = "draw";
        public SetBackground()
        {
            InitializeComponent();
        }       


        private void btnView_Click(object sender, EventArgs e)
        {
             // With no item selected, the main form keeps its current layout type and _position
             // keeps its last value. The background is still re-applied below.
             string PosNo= cmbPosition.SelectedItem != null ? cmbPosition.SelectedItem .ToString() : null;
            if (PosNo!=null)
            {
                if (PosNo=="平铺")
                {
                    _main._Type = MDIBakcgourndBaseForm._TypeList.File;
                    _position = "file";
                }
                else if (PosNo == "居中")
                {
                    _main._Type = MDIBakcgourndBaseForm._TypeList.Logo;
                    _main._Align = MDIBakcgourndBaseForm._AlignList.Center;
                    _main._Valign = MDIBakcgourndBaseForm._ValignList.Middle;
                    _position = "logo";
                }
                else if (PosNo == "拉伸")
                {
                    _main._Type = MDIBakcgourndBaseForm._TypeList.Draw;
                    _position = "draw";
                }
             }
            _main.MDI_Set(null, null);
        }

        private void bntAddBackground_Click(object sender, EventArgs e)
        {
            ofdBackground.FileName = "";
            ofdBackground.Filter = "图片文件(*.jpg,*.gif,*.bmp,*.png)|*.jpg;*.gif;*.bmp;*.png";
            if (ofdBackground.ShowDialog() == DialogResult.OK)
            {
                _fileName = ofdBackground.FileName;
                string end = _fileName.Substring(_fileName.LastIndexOf(".")).ToLower();
                // The extension is lower-cased before the comparison, so .JPG or .Png files pass
                // as well.
                if (end == ".jpg" || end == ".bmp" || end == ".gif" || end == ".png")
                {
                    if (ofdBackground != null && _fileName.Length > 0)
                    {
                        _main._Image = System.Drawing.Image.FromFile(_fileName);
                    }
                }
                else
                {
                    MessageBox.Show("上传的不是图片格式文件，请重新上传！");
                }
            }
        }

        private void bntSave_Click(object sender, EventArgs e)
        {
            if (_fileName != null && _fileName.Length > 0)
            {
                string PosNo = cmbPosition.SelectedItem != null ? cmbPosition.SelectedItem.ToString() : null;
                // Recomputes the position from the current selection, so saving without a preview
                // still stores the chosen layout. With no selection the last value, initially
                // "draw", is kept.
                if (PosNo == "平铺") _position = "file";
                else if (PosNo == "居中") _position = "logo";
                else if (PosNo == "拉伸") _position = "draw";
                // Loads the current user's record first. If Retrieve fails, nothing is saved and
                // no message is shown.
                _userbi.IDValue = rennenex.util.system.AppGlobalParams.loginBI.Userid;
                if (_userbi.Retrieve())
                {
                    if (_userbi.SetAppDeskBackground(_fileName, _position))
                    {
                        MessageBox.Show("保存背景成功！");
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("保存背景失败！");
                    }
                }
            }
            else
            {
                MessageBox.Show("背景文件不能为空！");
            }
        }
        private void SetBackground_Load(object sender, EventArgs e)
        {
            // Reads back the same field the MAIN setter writes, so _main is whatever the caller
            // assigned before showing the form.
            _main = MAIN;
        }

        private void bntReset_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bntDelBackground_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("确定要删除背景吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                _main._Type = MDIBakcgourndBaseForm._TypeList.Draw;
                // Replaces the background with a blank bitmap sized to the main form's panel1 and
                // filled with this dialog's back colour, applied in stretch mode before the stored
                // setting is removed. The screen is cleared even if the delete below fails.
                Bitmap img = new Bitmap(_main.panel1.ClientSize.Width, _main.panel1.ClientSize.Height);
                Graphics g = System.Drawing.Graphics.FromImage(img);
                g.Clear(BackColor);
                _main._Image = img;
                _main.MDI_Set(null, null);
                _userbi.IDValue = rennenex.util.system.AppGlobalParams.loginBI.Userid;
                if (_userbi.Retrieve())
                {
                    if (_userbi.DelAppDeskBackground())
                    {
                        MessageBox.Show("删除背景成功！");
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("删除背景失败！");
                    }
                }
            }
        }
        
    }
}
