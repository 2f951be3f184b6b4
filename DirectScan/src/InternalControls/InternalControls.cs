/*
 * Custom WinForms controls used by the program's forms, plus a license check. A flat button draws
 * its own frame, image and text from its pressed, hover and border state. Three text boxes and a
 * combo box filter what is typed. A panel paints itself as a solid or gradient bar, and a tab
 * control switches to owner drawing. The check class runs its two probes once, in its constructor,
 * and exposes each result as a flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DirectScan.InternalControls
{
    #region subclass

    /// <summary>
    /// Click is the default event, so double-clicking the button in the designer wires its click
    /// handler.
    /// </summary>
    [System.ComponentModel.DefaultEvent("Click")]
    internal class MyButton : Button
    {
        /// <summary>
        /// Puts the text to the left of the image. Setting it repaints at once, as the other
        /// appearance setters do, except EnableFocusRect, which takes effect at the next paint.
        /// </summary>
        public bool LeftText
        {
            get
            {
                return leftText;
            }
            set
            {
                leftText = value;
                this.Refresh();
            }
        }

        public bool EnableFocusRect
        {
            get
            {
                return enableFocusRect;
            }
            set
            {
                enableFocusRect = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Pressed overrides hover: while it is true, the button is filled with the highlight color
        /// and drawn sunken whatever the mouse does.
        /// </summary>
        public bool Pressed
        {
            get
            {
                return pressed;
            }
            set
            {
                pressed = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Grayed draws the image as disabled while the button stays enabled. The text keeps its
        /// normal color.
        /// </summary>
        public bool Grayed
        {
            get
            {
                return grayed;
            }
            set
            {
                grayed = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// These attributes make this shadowing BorderStyle visible and saved in the designer. Only
        /// FixedSingle has an effect, and only when the button is neither pressed nor hovered.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// The same 75 by 23 size as a standard button.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(75, 23);
            }
        }

        /// <summary>
        /// The styles are set once the control is created. UserPaint sends all drawing to OnPaint
        /// below. ResizeRedraw repaints the whole face on resize, so the centered layout stays
        /// correct.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Instruct the control to use double-buffering when rendering. 
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Only the background comes from the base class; the frame, image and text are drawn here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Calls OnPaintBackground rather than base.OnPaint, so the stock button face is never
            // drawn over the custom frame.
            base.OnPaintBackground(pevent);
            // mod shifts the image and text one pixel right and down while the left mouse button
            // is held over the button, which gives a pushed-in look.
            int mod = 0;
            if (pressed)
            {
                using (SolidBrush b = new SolidBrush(SystemColors.ButtonHighlight)) pevent.Graphics.FillRectangle(b, this.ClientRectangle);
                ControlPaint.DrawBorder3D(pevent.Graphics, this.ClientRectangle, Border3DStyle.SunkenInner);
            }
            else if (this.mouseOver)
            {
                // MouseButtons is the static current button state, not tied to an event, so a
                // press made while hovering shows as sunken at the next repaint.
                if ((MouseButtons & MouseButtons.Left) != 0)
                {
                    ControlPaint.DrawBorder3D(pevent.Graphics, this.ClientRectangle, Border3DStyle.SunkenInner);
                    mod = 1;
                }
                else
                {
                    ControlPaint.DrawBorder3D(pevent.Graphics, this.ClientRectangle, Border3DStyle.RaisedInner);
                }
            }
            else
            {
                if (this.BorderStyle == BorderStyle.FixedSingle)
                {
                    ControlPaint.DrawBorder(pevent.Graphics, this.ClientRectangle, this.BorderColor, ButtonBorderStyle.Solid);
                }
            }

            if (this.Focused && this.enableFocusRect)
            {
                // The focus rectangle is inset 2 pixels on each side so it stays inside the 3D
                // frame.
                Rectangle r = new Rectangle(this.ClientRectangle.X + 2, this.ClientRectangle.Y + 2, this.ClientRectangle.Width - 4, this.ClientRectangle.Height - 4);
                // Draw the focus rectangle on the panel.
                ControlPaint.DrawFocusRectangle(pevent.Graphics, r);
            }
            // An empty rectangle means that part is not drawn. With neither image nor text, both
            // stay empty and only the frame appears.
            Rectangle imageRectangle = Rectangle.Empty;
            Rectangle textRectangle = Rectangle.Empty;

            if (this.Image != null)
            {
                if (this.Text.Length > 0)
                {
                    if (leftText)
                    {
                        // With the text on the left, the image sits 2 pixels from the right edge
                        // and is vertically centered. The text takes the width to the left of it.
                        // For example, width 75, height 23 and a 16-pixel image put the image at x
                        // 57 and give the text 75 - 19 - 2 = 54 pixels.
                        int rem_horizontal = (this.ClientRectangle.Height - this.Image.Height) / 2;
                        int rem_vertical = (this.ClientRectangle.Top + this.ClientRectangle.Bottom) / 2;
                        imageRectangle = new Rectangle(mod + this.ClientRectangle.Width - this.Image.Width - 2, mod + rem_vertical - this.Image.Height / 2, this.Image.Width, this.Image.Height);
                        rem_horizontal += this.Image.Width;
                        textRectangle = new Rectangle(mod, mod, this.ClientRectangle.Width - rem_horizontal - 2, this.ClientRectangle.Height);
                    }
                    else
                    {
                        // The image goes at the left, with a margin equal to the vertical gap.
                        // Height 23 and a 16-pixel image give rem_horizontal 3 and a center of 11,
                        // so the image lands at (3, 3). The text then starts at x 19 and spans the
                        // rest of the width.
                        int rem_horizontal = (this.ClientRectangle.Height - this.Image.Height) / 2;
                        int rem_vertical = (this.ClientRectangle.Top + this.ClientRectangle.Bottom) / 2;
                        imageRectangle = new Rectangle(mod + rem_horizontal, mod + rem_vertical - this.Image.Height / 2, this.Image.Width, this.Image.Height);
                        rem_horizontal += this.Image.Width;
                        textRectangle = new Rectangle(mod + rem_horizontal, mod, this.ClientRectangle.Width - rem_horizontal, this.ClientRectangle.Height);
                    }
                }
                else
                {
                    // An image alone is centered both ways. For example, 75 by 23 with a 16 by 16
                    // image places it at (29, 3).
                    int rem_horizontal = (this.ClientRectangle.Width - this.Image.Width) / 2;
                    int rem_vertical = (this.ClientRectangle.Height - this.Image.Height) / 2;
                    imageRectangle = new Rectangle(mod + rem_horizontal, mod + rem_vertical, this.Image.Width, this.Image.Height);
                }
            }
            else
            {
                if (this.Text.Length > 0)
                {
                    // Text alone fills the whole client area and is centered by the StringFormat
                    // below.
                    textRectangle = new Rectangle(this.ClientRectangle.X + mod, this.ClientRectangle.Y + mod, this.ClientRectangle.Width, this.ClientRectangle.Height);
                }
            }

            if (!imageRectangle.IsEmpty)
            {
                // When the button is disabled or Grayed, DrawImageDisabled draws the image at its
                // top-left corner at natural size.
                if (this.Enabled && !Grayed)
                {
                    pevent.Graphics.DrawImage(this.Image, imageRectangle);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(pevent.Graphics, this.Image, imageRectangle.Left, imageRectangle.Top, Color.Transparent);
                }
            }

            if (!textRectangle.IsEmpty)
            {
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    // Text color depends only on Enabled: ForeColor when enabled, the system gray
                    // text color otherwise.
                    if (this.Enabled)
                    {
                        using (SolidBrush b = new SolidBrush(this.ForeColor)) pevent.Graphics.DrawString(this.Text, this.Font, b, textRectangle, sf);
                    }
                    else
                    {
                        using (SolidBrush b = new SolidBrush(SystemColors.GrayText)) pevent.Graphics.DrawString(this.Text, this.Font, b, textRectangle, sf);
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The hover flag is kept here and read by OnPaint. Invalidate queues a repaint, so the
            // raised frame appears or clears.
            this.mouseOver = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.mouseOver = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        private bool leftText = false;
        private bool enableFocusRect = true;
        private Color borderColor = SystemColors.Control;
        private bool pressed = false;
        private bool grayed = false;
        private BorderStyle borderStyle = BorderStyle.None;
        private bool mouseOver = false;

    }

    /// <summary>
    /// A text box that rejects the characters in NotAllowedChars, both when typed and when pasted.
    /// An empty set allows everything.
    /// </summary>
    class EditFiltered : TextBox
    {
        /// <summary>
        /// The set is matched character by character. Setting it does not clean text already in the
        /// box.
        /// </summary>
        public string NotAllowedChars
        {
            get
            {
                return notAllowedChars;
            }
            set
            {
                notAllowedChars = value;
            }
        }

        /// <summary>
        /// A typed character in the set is swallowed by marking the event handled. Everything else,
        /// including control keys, goes to the base class.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (notAllowedChars.IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Pasted or assigned text is cleaned here: every occurrence of each forbidden character is
        /// removed. Setting Text raises this handler again, but the second pass finds nothing to
        /// remove, so it stops there. For example, with the set "ab", "cabd" becomes "cd".
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string tekst = this.Text;
            bool rewrite = false;
            for (int i = 0; i < notAllowedChars.Length; i++)
            {
                string s = string.Empty;
                s += notAllowedChars[i];
                if (tekst.IndexOf(s) >= 0)
                {
                    tekst = tekst.Replace(s, "");
                    rewrite = true;
                }
            }
            if (rewrite)
            {
                this.Text = tekst;
            }
            base.OnTextChanged(e);
        }

        private string notAllowedChars = "";
    }

    /// <summary>
    /// Same filtering as EditFiltered, with a fixed set of characters that cannot appear in a
    /// Windows file name.
    /// </summary>
    class EditName : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string notAllowedChars = "\\/:*?<>|";
            if (notAllowedChars.IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            string notAllowedChars = "\\/:*?<>|";
            string tekst = this.Text;
            bool rewrite = false;
            for (int i = 0; i < notAllowedChars.Length; i++)
            {
                string s = string.Empty;
                s += notAllowedChars[i];
                if (tekst.IndexOf(s) >= 0)
                {
                    tekst = tekst.Replace(s, "");
                    rewrite = true;
                }
            }
            if (rewrite)
            {
                this.Text = tekst;
            }
            base.OnTextChanged(e);
        }

    }

    /// <summary>
    /// Among printable keys only digits are accepted. Control characters below space, such as
    /// backspace, pass through. Only keystrokes are filtered.
    /// </summary>
    class EditNr : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar >= ' ' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }
    }

    /// <summary>
    /// Same digit filter as EditNr, applied to the editable part of a combo box.
    /// </summary>
    class ComboNr : ComboBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar >= ' ' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }
    }

    class Line : Panel
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without a gradient, the bar is the channel-wise average of BackColor and
            // GradientColor. For example, (200, 200, 200) with white gives (227, 227, 227).
            if (!useGradient)
            {
                Color c = Color.FromArgb((this.BackColor.R + gradientColor.R) / 2, (this.BackColor.G + gradientColor.G) / 2, (this.BackColor.B + gradientColor.B) / 2);
                using (SolidBrush b = new SolidBrush(c)) e.Graphics.FillRectangle(b, this.ClientRectangle);
            }
            else
            {
                // By default the gradient runs along the long side, and with ShortGradient it runs
                // across the short side. A 100 by 2 bar shades left to right normally and top to
                // bottom with ShortGradient.
                if (shortGradient)
                {
                    using (LinearGradientBrush b = new LinearGradientBrush(this.ClientRectangle, this.BackColor, GradientColor, this.ClientRectangle.Width < this.ClientRectangle.Height ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical)) e.Graphics.FillRectangle(b, this.ClientRectangle);
                }
                else
                {
                    using (LinearGradientBrush b = new LinearGradientBrush(this.ClientRectangle, this.BackColor, GradientColor, this.ClientRectangle.Width > this.ClientRectangle.Height ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical)) e.Graphics.FillRectangle(b, this.ClientRectangle);
                }
            }
        }

        /// <summary>
        /// These setters do not repaint, so new values show at the next paint.
        /// </summary>
        public bool ShortGradient
        {
            get
            {
                return shortGradient;
            }
            set
            {
                shortGradient = value;
            }
        }

        public Color GradientColor
        {
            get
            {
                return gradientColor;
            }
            set
            {
                gradientColor = value;
            }
        }

        public bool UseGradient
        {
            get
            {
                return useGradient;
            }
            set
            {
                useGradient = value;
            }
        }

        private Color gradientColor = SystemColors.Window;
        private bool shortGradient = false;
        private bool useGradient = true;

    }

    /// <summary>
    /// OwnerDrawFixed makes every tab header draw through the DrawItem event, with all tabs the
    /// same size.
    /// </summary>
    class MyTabControl : TabControl
    {
        public MyTabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
        }
    }
    #endregion

    #region test license
    /// <summary>
    /// Runs two probes of the m1.M1 check when constructed and keeps one flag per probe. Each flag
    /// starts true and is cleared only when its probe reports 2 or 3.
    /// </summary>
    class Test
    {           
        /// <summary>
        /// theOk1 chooses both the value passed to M1 (1 or 0) and which field a result of 2 or 3
        /// clears. Any exception is swallowed and leaves the flag true.
        /// </summary>
        private void DoTest(bool theOk1)
        {
            try
            {
                m1.M1 m = new m1.M1("2DC", theOk1 ? 1 : 0, 4);
                int n = (int)m.V();
                if (n == 2 || n == 3)
                {
                    if (theOk1) ok1 = false;
                    else ok = false;
                }
            }
            catch
            {
            }
        }

        private bool ok = true;
        private bool ok1 = true;

        /// <summary>
        /// The probe with 0 runs first and can clear ok; the probe with 1 runs second and can clear
        /// ok1.
        /// </summary>
        internal Test()
        {
            DoTest(false);
            DoTest(true);
        }
        
        /// <summary>
        /// Program reads this at startup to set Program.test.
        /// </summary>
        internal bool Ok
        {
            get
            {
                return ok;
            }
        }

        internal bool Ok1
        {
            get
            {
                return ok1;
            }
        }
    }
    #endregion
}
