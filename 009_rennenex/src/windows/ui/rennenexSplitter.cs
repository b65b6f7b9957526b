/*
 * Makes a splitter that stays 12 pixels thick and carries a centered arrow box; clicking the arrow
 * or double-clicking the splitter shows or hides one bound control. The image list holds pairs: an
 * even index is the normal arrow and the next odd index is its hover version, swapped on mouse
 * enter and leave. IsControlOnLeft and IsControlOnTop, with the Dock side, pick which pair shows
 * for the current visibility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using rennenex.util;

namespace rennenex.windows.ui
{
	/// <summary>
	/// Summary description for rennenexSplitter.
	/// </summary>
	public class rennenexSplitter : System.Windows.Forms.Splitter
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private bool bControlVisible = true;
		private bool isControlOnLeft = true;
		private System.Windows.Forms.PictureBox arrowBox;
		private System.Windows.Forms.Control bindingControl;
		private int imageIndex;
		private bool isControlOnTop = true;
		/// <summary>
		/// Unlike the parameterless constructor, this one assigns no initial arrow image.
		/// </summary>
		public rennenexSplitter(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public rennenexSplitter()
		{
			InitializeComponent();
			this.arrowBox.Image = imageList.Images[0];
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rennenexSplitter));
			this.imageList = new System.Windows.Forms.ImageList(components);
			this.arrowBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.arrowBox)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(j.ah(""))));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, j.ah(""));
			this.imageList.Images.SetKeyName(1, j.ah("UwBwAGwAaQB0AHQAZQByAGwAZQBmAHQAMQAuAHAAbgBnAA=="));
			this.imageList.Images.SetKeyName(2, j.ah(""));
			this.imageList.Images.SetKeyName(3, j.ah(""));
			this.imageList.Images.SetKeyName(4, j.ah(""));
			this.imageList.Images.SetKeyName(5, j.ah("UwBwAGwAaQB0AHQAZQByAGQAbwB3AG4AMQAuAHAAbgBnAA=="));
			this.imageList.Images.SetKeyName(6, j.ah("UwBwAGwAaQB0AHQAZQByAHUAcAAuAHAAbgBnAA=="));
			this.imageList.Images.SetKeyName(7, j.ah("UwBwAGwAaQB0AHQAZQByAHUAcAAxAC4AcABuAGcA"));
			// 
			// arrowBox
			// 
			this.arrowBox.BackColor = System.Drawing.Color.Gainsboro;
			this.arrowBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.arrowBox.Location = new System.Drawing.Point(124, 17);
			this.arrowBox.Name = j.ah("YQByAHIAbwB3AEIAbwB4AA==");
			this.arrowBox.Size = new System.Drawing.Size(50, 50);
			this.arrowBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.arrowBox.TabIndex = 0;
			this.arrowBox.TabStop = false;
			this.arrowBox.MouseLeave += new System.EventHandler(this.arrowBox_MouseLeave);
			this.arrowBox.Click += new System.EventHandler(this.rennenexSplitter_DoubleClick);
			this.arrowBox.MouseEnter += new System.EventHandler(this.arrowBox_MouseEnter);
			// 
			// rennenexSplitter
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.arrowBox);
			this.DoubleClick += new System.EventHandler(this.rennenexSplitter_DoubleClick);
			this.Resize += new System.EventHandler(this.rennenexSplitter_Resize);
			((System.ComponentModel.ISupportInitialize)(this.arrowBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// For left or right docking the pair is 0 or 2, for top or bottom 4 or 6; docked left with
		/// the control on the left, visible gives 0 and hidden gives 2. Any other Dock leaves the
		/// earlier index.
		/// </summary>
		public bool IsControlVisible
		{
			get{return bControlVisible;}
			set{
				bControlVisible = value;
				if(this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
				{
					if(isControlOnLeft)
					{
						imageIndex = bControlVisible?0:2;
					}
					else
					{
						imageIndex = bControlVisible?2:0;
					}
					arrowBox.Width = imageList.ImageSize.Width;
				}
				else if(this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
				{
					if(isControlOnTop)
					{
						imageIndex = bControlVisible?4:6;
					}
					else
					{
						imageIndex = bControlVisible?6:4;
					}
					arrowBox.Height = imageList.ImageSize.Height;
				}
				// A computed index is always even, so the normal background is restored even if
				// the toggle came while hovering.
				if(imageIndex%2 == 0)
				{
					arrowBox.BackColor = System.Drawing.Color.Gainsboro;
				}
				this.arrowBox.Image = imageList.Images[imageIndex];
				this.arrowBox.Visible = true;
				if(bindingControl != null)
				{
					bindingControl.Visible = bControlVisible;
				}
			}
		}

		/// <summary>
		/// Read only at the next IsControlVisible assignment, so changing it alone leaves the arrow
		/// as it was.
		/// </summary>
		public bool IsControlOnTop
		{
			get{return isControlOnTop;}
			set{isControlOnTop = value;}
		}

		public bool IsControlOnLeft
		{
			get{return isControlOnLeft;}
			set{isControlOnLeft = value;}
		}
	
		/// <summary>
		/// Assigning a control applies the current visibility to it at once.
		/// </summary>
		public Control BindingControl
		{
			get{return bindingControl;}
			set
			{
				bindingControl = value;
				if(bindingControl != null)
				{
					bindingControl.Visible = bControlVisible;
				}
			}
		}
		#region
		private void rennenexSplitter_DoubleClick(object sender, System.EventArgs e)
		{
			IsControlVisible = !IsControlVisible;
		}

		/// <summary>
		/// The arrow is recentered only when the length exceeds 80 pixels; the cross size is always
		/// forced back to 12.
		/// </summary>
		private void rennenexSplitter_Resize(object sender, System.EventArgs e)
		{
			if(this.Dock == DockStyle.Left || 
				this.Dock == DockStyle.Right)
			{
				if(this.Height > 80)
				{
					this.arrowBox.Location = new System.Drawing.Point(0, this.Height/2 - this.arrowBox.Height/2);
				}
				this.Width = 12;
			}
			else if(this.Dock == DockStyle.Top || 
				this.Dock == DockStyle.Bottom)
			{
				if(this.Width > 80)
				{
					this.arrowBox.Location = new System.Drawing.Point(this.Width/2 - this.arrowBox.Width/2, 0);
				}
				this.Height = 12;
			}
		}

		/// <summary>
		/// Only an even index moves to its hover image, so repeated enter events cannot step past
		/// the pair.
		/// </summary>
		private void arrowBox_MouseEnter(object sender, System.EventArgs e)
		{
			if(imageIndex%2 == 0)
			{
				imageIndex ++;
				arrowBox.Image = imageList.Images[imageIndex];
				arrowBox.BackColor = System.Drawing.Color.Silver;
			}
		}

		private void arrowBox_MouseLeave(object sender, System.EventArgs e)
		{
			if(imageIndex%2 == 1)
			{
				imageIndex --;
				arrowBox.Image = imageList.Images[imageIndex];
				arrowBox.BackColor = System.Drawing.Color.Gainsboro;
			}
		}
		#endregion
	}
}
