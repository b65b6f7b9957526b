/*
 * Shows a small progress dialog that downloads URL to LocalFilePath on a worker thread started
 * from Load, so both properties must be set before the form is shown. The worker gets the content
 * length from a first request, opens a second stream with WebClient and copies it in blocks of at
 * most 1000 bytes. Each progress update is marshalled onto the form's thread with Invoke, and
 * sizes are shown in thousands of bytes. On completion it sets DialogResult to OK, which closes a
 * form shown with ShowDialog; errors appear in a message box and leave the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace DBConverter
{
    public class DownloadForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ProgressBar progressBar1;
        private string _url;
        private string _localpath;
        
        private System.Windows.Forms.Label txtFileSize;
        private System.Windows.Forms.Label txtRecieved;
        private System.Windows.Forms.Label txtRemain;
                
        public DownloadForm()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFileSize = new System.Windows.Forms.Label();
            this.txtRecieved = new System.Windows.Forms.Label();
            this.txtRemain = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "";
            this.label2.Size = new System.Drawing.Size(72, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "";
            this.progressBar1.Location = new System.Drawing.Point(88, 8);
            this.progressBar1.Name = StringDecoder.Decode("cAByAG8AZwByAGUAcwBzAEIAYQByADEA");
            this.progressBar1.Size = new System.Drawing.Size(344, 24);
            this.progressBar1.TabIndex = 4;
            this.label3.Location = new System.Drawing.Point(88, 40);
            this.label3.Name = "";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "";
            this.label6.Location = new System.Drawing.Point(272, 40);
            this.label6.Name = "";
            this.label6.Size = new System.Drawing.Size(96, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = StringDecoder.Decode("8l0LTn2PCP9LAEIAcwAJ/w==");
            this.txtFileSize.AutoSize = true;
            this.txtFileSize.Location = new System.Drawing.Point(192, 40);
            this.txtFileSize.Name = "";
            this.txtFileSize.Size = new System.Drawing.Size(11, 17);
            this.txtFileSize.TabIndex = 12;
            this.txtFileSize.Text = StringDecoder.Decode("MAA=");
            this.txtRecieved.AutoSize = true;
            this.txtRecieved.Location = new System.Drawing.Point(368, 40);
            this.txtRecieved.Name = StringDecoder.Decode("dAB4AHQAUgBlAGMAaQBlAHYAZQBkAA==");
            this.txtRecieved.Size = new System.Drawing.Size(11, 17);
            this.txtRecieved.TabIndex = 13;
            this.txtRecieved.Text = StringDecoder.Decode("MAA=");
            this.txtRemain.AutoSize = true;
            this.txtRemain.Location = new System.Drawing.Point(368, 56);
            this.txtRemain.Name = StringDecoder.Decode("dAB4AHQAUgBlAG0AYQBpAG4A");
            this.txtRemain.Size = new System.Drawing.Size(11, 17);
            this.txtRemain.TabIndex = 14;
            this.txtRemain.Text = StringDecoder.Decode("MAA=");
            this.label8.Location = new System.Drawing.Point(272, 56);
            this.label8.Name = "";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 11;
            this.label8.Text = "";
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(448, 79);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.txtRemain,
                                                                          this.txtRecieved,
                                                                          this.txtFileSize,
                                                                          this.label8,
                                                                          this.label6,
                                                                          this.label3,
                                                                          this.progressBar1,
                                                                          this.label2});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.DownloadForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        public string URL
        {
            get { return _url; }
            set { _url=value; }
        }

        public string LocalFilePath
        {
            get { return _localpath; }
            set { _localpath=value; }
        }
        private void downfile()
        {
            string selectedFilePath = _localpath;

            WebClient wc = new WebClient();
            if (_url != null && _localpath != null)
            {
                try
                {
                    //get the size of the file
                    System.Net.WebRequest webReq = System.Net.WebRequest.Create(_url);
                    System.Net.WebResponse webResp = webReq.GetResponse();
                    long totalByte = (webResp.ContentLength);
                    this.Invoke((MethodInvoker)delegate
                    {
                    // Integer division by 1000 sets the scale, so a file under 1000 bytes gets a
                    // Maximum of 0. The value set in the loop never exceeds Maximum because offset
                    // never passes the length.
                    progressBar1.Maximum = (int)(totalByte / 1000);
                    progressBar1.Step = 1;
                    txtFileSize.Text = (totalByte / 1000).ToString();
                    });
                    webResp.Close();
                    //get the steam of the file
                    System.IO.Stream stream = wc.OpenRead(_url);

                    //define buffer
                    int BLOCK_SIZE = 1000;
                    byte[] buf = new byte[BLOCK_SIZE];

                    //read data from URL steam.
                    long offset = 0;
                    // ContentLength is -1 when the server sends no length. In that case the method
                    // returns here without creating the file, and the dialog stays open.
                    if (totalByte <= 0)
                        return;
                    //save the file to local default path
                    using (FileStream fs = new FileStream(selectedFilePath, FileMode.Create, FileAccess.Write))
                    {
                        while (totalByte > 0)
                        {
                            // The last read is shortened so no more than the advertised length is
                            // requested. For 2500 bytes the requests are 1000, 1000 and 500; when
                            // Read returns fewer bytes, the loop simply continues.
                            if (totalByte < 1000)
                                BLOCK_SIZE = (int)totalByte;

                            int bytes = stream.Read(buf, 0, BLOCK_SIZE);
                            // A stream that ends before the advertised length throws here, and the
                            // catch reports it.
                            if (bytes == 0)
                                throw new EndOfStreamException();
                            fs.Write(buf, 0, bytes);
                            offset += bytes;
                            totalByte -= bytes;
                            //update progress bar (the controls belong to the form's thread)
                            this.Invoke((MethodInvoker)delegate
                            {
                            progressBar1.Value = (int)(offset / 1000);
                            txtRecieved.Text = (offset / 1000).ToString();
                            txtRemain.Text = (totalByte / 1000).ToString();
                            });
                        }
                    }
                    stream.Close();
                    this.Invoke((MethodInvoker)delegate
                    {
                    //set the value of progress bar
                    progressBar1.Value = progressBar1.Maximum;
                    //close the dialog
                    DialogResult = DialogResult.OK;
                    });
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }

            }
            else
            {
                MessageBox.Show(""); 
            }
        }
        
        private void DownloadForm_Load(object sender, System.EventArgs e)
        {
            this.Visible = true;
            // Load returns at once so the form can paint during the download. The new thread is a
            // foreground thread, so it keeps the process alive until the download ends even if the
            // form closes.
            Thread thread = new Thread(new ThreadStart(downfile));
            thread.Start();
        }
    }
}
