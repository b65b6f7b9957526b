/*
 * Paints a background picture onto a panel inside an MDI container form. MDI_Set finds the child
 * control named panel2 and renders _Image into a bitmap sized to that panel, following _Type and
 * the alignment properties. It then assigns the result as the panel's background. SetBackground
 * fills those properties from the logged-in user's stored picture and position setting and then
 * calls MDI_Set, so the properties have to be set before drawing. Nothing is drawn unless
 * IsMdiContainer is true.
 */
namespace velsanix.project
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MDIBakcgourndBaseForm : Form
    {
        /// <summary>
        /// Unset enum fields hold 0, which is Left, File and Top, so those are the effective
        /// defaults.
        /// </summary>
        private _AlignList _align;
        private Image _bgimage;
        private Image _image;
        private _TypeList _type;
        private _ValignList _valign;
        public Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MDIBakcgourndBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "MDIBakcgourndBaseForm";
            this.Text = "MDIBakcgourndBaseForm";
            this.Load += new System.EventHandler(this.MDIBakcgourndBaseForm_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        [Browsable(true), Description("背景图片"), Category("MDI背景扩展设置")]
        public Image _Image
        {
            get
            {
                return this._image;
            }
            set
            {
                this._image = value;
            }
        }

        [Description("_Image的左右对齐方式，取值为Left、Center、Right，_Type设置为Logo时有效。"), Browsable(true), Category("MDI背景扩展设置")]
        public MDIBakcgourndBaseForm._AlignList _Align
        {
            get
            {
                object o = this._align;
                if (o == null)
                {
                    return _AlignList.Left;
                }
                return (MDIBakcgourndBaseForm._AlignList) o;
            }
            set
            {
                this._align = value;
            }
        }

        [Browsable(true), Category("MDI背景扩展设置"), Description("第二背景图片，_Type设置为Logo时，此属性对应图片以拉伸的形式在_Image的下一层布满工作区，若留空则由背景色替代。")]
        public Image _bgImage
        {
            get
            {
                return this._bgimage;
            }
            set
            {
                this._bgimage = value;
            }
        }

        [Description("_Image的上下对齐方式，取值为Top、Middle、Bottom，_Type设置为Logo时有效。"), Browsable(true), Category("MDI背景扩展设置")]
        public MDIBakcgourndBaseForm._ValignList _Valign
        {
            get
            {
                object o = this._valign;
                if (o == null)
                {
                    return _ValignList.Top;
                }
                return (MDIBakcgourndBaseForm._ValignList) o;
            }
            set
            {
                this._valign = value;
            }
        }

        [Description("背景图片呈现风格：File填充，以截取右上角或重复出现的方式填满整个工作区；Draw拉伸，一张图片拉伸后布满工作区；Logo标志，一张图片，其他属性控制具体位置。"), Category("MDI背景扩展设置"), Browsable(true)]
        public MDIBakcgourndBaseForm._TypeList _Type
        {
            get
            {
                object o = this._type;
                if (o == null)
                {
                    return _TypeList.File;
                }
                return (MDIBakcgourndBaseForm._TypeList) o;
            }
            set
            {
                this._type = value;
            }
        }

        public MDIBakcgourndBaseForm()
        {
        }

        /// <summary>
        /// It has the EventHandler signature so it can be attached to events such as Resize;
        /// SetBackground calls it directly with nulls.
        /// </summary>
        public void MDI_Set(object sender, EventArgs e)
        {
            if (base.IsMdiContainer)
            {
                // If no child is named panel2, panel1 keeps whatever it held before.
                foreach (Control control in base.Controls)
                {
                    if (control.Name == "panel2")
                    {
                        this.panel1 = (Panel) control;
                        break;
                    }
                }
                // A zero-sized panel is skipped because a Bitmap needs a positive width and
                // height.
                if ((this.panel1.ClientSize.Width > 0) && (this.panel1.ClientSize.Height > 0))
                {
                    if (this._Image != null)
                    {
                        // The canvas matches the panel's client area and starts filled with the
                        // form's BackColor.
                        Bitmap image = new Bitmap(this.panel1.ClientSize.Width, this.panel1.ClientSize.Height);
                        Graphics graphics = Graphics.FromImage(image);
                        graphics.Clear(this.BackColor);
                        switch (this._Type)
                        {
                            case _TypeList.File:
                                // File replaces the canvas with a copy of _Image at its own size,
                                // so the panel gets the picture unscaled; a panel with the default
                                // layout tiles it.
                                image = new Bitmap(this._Image);
                                graphics = Graphics.FromImage(image);
                                graphics.Clear(this.BackColor);
                                // Drawing one pixel wider and taller than the target covers the
                                // last row and column, which scaled GDI+ drawing can leave partly
                                // unpainted.
                                graphics.DrawImage(this._Image, 0, 0, image.Width + 1, image.Height + 1);
                                this.panel1.BackgroundImage = image;
                                graphics.Dispose();
                                return;

                            case _TypeList.Draw:
                                // Draw stretches _Image over the whole panel-sized canvas.
                                graphics.DrawImage(this._Image, 0, 0, image.Width + 1, image.Height + 1);
                                this.panel1.BackgroundImage = image;
                                graphics.Dispose();
                                return;

                            case _TypeList.Logo:
                                {
                                    int left;
                                    int top;
                                    graphics.Clear(this.BackColor);
                                    // The optional second image is stretched under the logo;
                                    // without one, the cleared BackColor shows through.
                                    if (this._bgImage != null)
                                    {
                                        graphics.DrawImage(this._bgImage, 0, 0, image.Width + 1, image.Height + 1);
                                    }
                                    switch (this._Align)
                                    {
                                        case _AlignList.Left:
                                            left = 0;
                                            break;

                                        case _AlignList.Right:
                                            // Example: a canvas 800 wide and an image 200 wide
                                            // give 600 for Right and 300 for Center; an image
                                            // wider than the panel gets a negative offset and is
                                            // cropped.
                                            left = image.Width - this._Image.Width;
                                            break;

                                        case _AlignList.Center:
                                            left = (image.Width - this._Image.Width) / 2;
                                            break;

                                        default:
                                            left = 0;
                                            break;
                                    }
                                    switch (this._Valign)
                                    {
                                        case _ValignList.Top:
                                            top = 0;
                                            break;

                                        case _ValignList.Bottom:
                                            // Vertical placement works the same way: a canvas 600
                                            // high and an image 100 high give 500 for Bottom and
                                            // 250 for Middle.
                                            top = image.Height - this._Image.Height;
                                            break;

                                        case _ValignList.Middle:
                                            top = (image.Height - this._Image.Height) / 2;
                                            break;

                                        default:
                                            top = 0;
                                            break;
                                    }
                                    graphics.DrawImage(this._Image, left, top, this._Image.Width, this._Image.Height);
                                    this.panel1.BackgroundImage = image;
                                    graphics.Dispose();
                                    return;
                                }
                        }
                        // This line is reached only when _Type holds a number outside the three
                        // named values, and then the picture is assigned without composing.
                        this.panel1.BackgroundImage = this._Image;
                    }
                }
            }
        }

        /// <summary>
        /// It loads the user-expansion record for the current login's user id; if Retrieve returns
        /// false, no property changes and nothing is redrawn.
        /// </summary>
        public void SetBackground()
        {
            try
            {
                humanresource.business.bi.UserExpandBI bi = new humanresource.business.bo.UserExpandBO();
                bi.IDValue = rennenex.util.system.AppGlobalParams.loginBI.Userid;
                if (bi.Retrieve())
                {
                    // With no stored picture, the earlier _Image stays in place, but the type and
                    // alignment below are still applied.
                    byte[] appDeskBackground = bi.GetAppDeskBackground();
                    if (appDeskBackground != null)
                    {
                        // The picture is copied into a new bitmap before the stream is closed, so
                        // the kept image does not depend on the stream.
                        System.IO.MemoryStream stream = new System.IO.MemoryStream(appDeskBackground);
                        Image loaded = Image.FromStream(stream);
                        this._Image = new Bitmap(loaded);
                        loaded.Dispose();
                        stream.Close();
                    }

                    // Matching is exact and case-sensitive; any other value leaves _Type as it
                    // was.
                    switch (bi.DESKPOSITION)
                    {
                        case "file":
                            this._Type = _TypeList.File;
                            break;

                        case "draw":
                            this._Type = _TypeList.Draw;
                            break;

                        case "logo":
                            this._Type = _TypeList.Logo;
                            // The logo position is forced to the centre of the panel, whatever
                            // alignment was set before.
                            this._Align = _AlignList.Center;
                            this._Valign = _ValignList.Middle;
                            break;
                    }
                    // The panel is redrawn at once, so the new settings show without waiting for
                    // an event.
                    this.MDI_Set(null, null);
                }
            }
            catch (Exception exception)
            {
                // Any failure in loading, decoding or drawing is reported in a message box and not
                // rethrown.
                MessageBox.Show("背景图片加载出错:" + exception.Message);
            }
        }

        private void MDIBakcgourndBaseForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Byte-backed so that each value fits in one byte; 0 is Left, the default.
        /// </summary>
        public enum _AlignList : byte
        {
            Center = 1,
            Left = 0,
            Right = 2
        }

        /// <summary>
        /// File, with value 0, is the default type.
        /// </summary>
        public enum _TypeList : byte
        {
            Draw = 1,
            File = 0,
            Logo = 2
        }

        /// <summary>
        /// Top, with value 0, is the default vertical alignment.
        /// </summary>
        public enum _ValignList : byte
        {
            Bottom = 2,
            Middle = 1,
            Top = 0
        }
    }
}
