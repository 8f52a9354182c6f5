/*
 * A WinForms card tile shows one TapLayout: a left icon chosen by layout type, an address line
 * built from the valve's bus id and number, the valve name, and a line telling whether a flow
 * counter is set. The constructor fills the labels and icons once and hooks panel1's Paint to draw
 * a rounded card. It also routes mouse events from the panel and its children into the shared
 * _mouseDown flag, so the card repaints in normal, hover or pressed colors. Clicks on the card and
 * its text forward to the tile's own Click, the right icon raises RightIconClick instead, and a
 * DoubleClick of the control itself raises TileClick. ContailsText lets callers filter tiles by
 * their visible text.
 */
using ObsaTra.Controller;
using ObsaTra.Model;
using ObsaTra.Model.Data;
using ObsaTra.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTra.Formulare.Stammdaten.ProductKey
{
    public class TileHauptprodukt : UserControl
    {
        /// <summary>
        /// Fill and border colors for the idle, hover and pressed states; Card_Paint picks among
        /// them on every repaint.
        /// </summary>
        private Color _normalBack = Color.White;
        private Color _hoverBack = FormUtils.ButtonBackgroundFocused;
        private Color _downBack = FormUtils.DmBlueLight;
        private Color _border = Color.FromArgb(210, 210, 210);
        private Color _hoverBorder = Color.FromArgb(180, 180, 180);
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp or MouseLeave on panel1 and every wired child,
        /// and read only by Card_Paint, where pressed wins over hover.
        /// </summary>
        private bool _mouseDown;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Label lblAddress;
        private Label lblName;
        private Label lblFlowCounterInfo;
        private TableLayoutPanel textHost;
        private Panel panel1;
        private PictureBox pictureBox2;

        public event EventHandler TileClick;
        public event EventHandler RightIconClick;

        /// <summary>
        /// Only the constructor derives the labels and icons from the layout, so assigning a new
        /// value later does not refresh what the tile shows.
        /// </summary>
        public TapLayout TapLayout { get; set; }
        public string TileAddress
        {
            get
            {
                return lblAddress.Text;
            }
            set
            {
                lblAddress.Text = value;
            }
        }

        public string TileName
        {
            get
            {
                return lblName.Text;
            }
            set
            {
                lblName.Text = value;
            }
        }

        public string TileFcInfo
        {
            get
            {
                return lblFlowCounterInfo.Text;
            }
            set
            {
                lblFlowCounterInfo.Text = value;
            }
        }

        public Image IconImageLeft
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
            }
        }

        public Image IconImageRight
        {
            get
            {
                return pictureBox2.Image;
            }
            // A null image hides and disables the box, so tiles without a right action show no
            // icon and cannot raise RightIconClick.
            set
            {
                pictureBox2.Image = value;
                pictureBox2.Visible = value != null;
                pictureBox2.Enabled = value != null;
            }
        }



        public TileHauptprodukt(TapLayout tapLayout) : base()
        {
            // Must run first, because the labels and picture boxes used below exist only after it.
            InitializeComponent();

            TapLayout = tapLayout;

            // Stabilität & Look
            this.DoubleBuffered = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Padding = new Padding(2);     // etwas Rand

            lblAddress.Text = Part01(tapLayout);
            lblName.Text = Part02(tapLayout);
            lblFlowCounterInfo.Text = Part03(tapLayout);
            IconImageLeft = GetImageLeft(tapLayout);
            IconImageRight = GetImageRight(tapLayout);

            // Card-Paint nur einmal registrieren
            panel1.Paint += Card_Paint;

            panel1.MouseEnter += (_, __) => { panel1.Invalidate(); };
            panel1.MouseLeave += (_, __) => { _mouseDown = false; panel1.Invalidate(); };
            panel1.MouseDown += (_, __) => { _mouseDown = true; panel1.Invalidate(); };
            panel1.MouseUp += (_, __) => { _mouseDown = false; panel1.Invalidate(); };

            // Klick-Forward: allgemein
            WireClick(panel1);
            WireClick(pictureBox1);
            WireClick(textHost);
            WireClick(lblAddress);
            WireClick(lblName);
            WireClick(lblFlowCounterInfo);

            // Rechtes Bild: Hover feedback + separater Handler
            WireHover(pictureBox2);

            pictureBox2.Cursor = Cursors.Hand;
            // The right icon is not passed to WireClick, so a click on it raises only
            // RightIconClick and not the tile's Click.
            pictureBox2.Click += (_, e) =>
            {
                this.RightIconClick?.Invoke(this, e);
            };


            // Overrides the designer size of 151x111, so the tile starts at 80x80 with 2 pixels of
            // padding around panel1.
            this.Size = new Size(80, 80);

            this.AccessibleName = "Tile Button";
        }

        /// <summary>
        /// A null or empty filter matches every tile. The three texts are joined without a
        /// separator, so a match may span two lines: address "3.5 " plus name "Cola" gives "3.5
        /// cola", which contains "5 co".
        /// </summary>
        internal bool ContailsText(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;

            string txt = this.TileAddress + TileName + TileFcInfo;

            return txt
                .ToLower()
                .Contains(text.ToLower());

        }

        /// <summary>
        /// Builds "&lt;BusId&gt;.&lt;Number&gt; " with a trailing space, for example bus id 3 and
        /// number 12 give "3.12 ". A missing CanNode becomes "?", and int.MinValue counts as no
        /// number, so both missing give "?._ ".
        /// </summary>
        private string Part01(TapLayout tapLayout)
        {
            if (tapLayout == null || tapLayout.Valve == null) return "";

            string text = "";
            {

                if (tapLayout.Valve.CanNode != null)
                {
                    text += tapLayout.Valve.CanNode.BusId;
                }
                else
                {
                    text += "?";
                }


                if (tapLayout.Valve.Number == int.MinValue)
                {
                    text += "._ ";
                }
                else
                {
                    text += "." + tapLayout.Valve.Number + " ";
                }
            }

            return text;
        }

        private string Part02(TapLayout tapLayout)
        {
            if (tapLayout == null || tapLayout.Valve == null) return "";
            return tapLayout.Valve.Name;
        }

        /// <summary>
        /// Without a flow counter the tile shows the Ausgabetexte.Zeitsteuerung resource text,
        /// otherwise the fixed text "DFZ".
        /// </summary>
        private string Part03(TapLayout tapLayout)
        {
            if (tapLayout == null || tapLayout.Valve == null) return "";

            if (tapLayout.FlowCounter == null)
            {
                return Ausgabetexte.Zeitsteuerung;
            }

            return "DFZ";
        }

        /// <summary>
        /// A null layout gets the pause icon, and any type not listed in the switch falls through
        /// to the error icon. Each result is a new Bitmap built from the resource image.
        /// </summary>
        private Image GetImageLeft(TapLayout tapLayout)
        {
            if (tapLayout == null)
            {
                return new Bitmap(Resources.pause_icon_32x32_blue);
            }

            switch (tapLayout.Type)
            {
                case TapLayoutTypeEnum.TAP_POOL:
                    {
                        return new Bitmap(Resources.Pooltaste_On_16px);
                    }
                case TapLayoutTypeEnum.MIX_MAIN_INGEDIENT:
                    {
                        return new Bitmap(Resources.main_product_icon_32x32);
                    }
                case TapLayoutTypeEnum.MIX_MAIN_TAP_INGREDIENT:
                    {
                        return new Bitmap(Resources.Circuitboard_On_16px);
                    }
                case TapLayoutTypeEnum.MIX_ADDITION_DOSED:
                    {
                        return new Bitmap(Resources.syrup_icon_32x32_red);
                    }
                case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                    {
                        return new Bitmap(Resources.Dauerportion_On_16px);
                    }
            }

            return new Bitmap(Resources.Error_On_16px);
        }

        /// <summary>
        /// Only MIX_MAIN_TAP_INGREDIENT and MIX_ADDITION_MANUAL get a right icon. Every other case
        /// returns null, which the IconImageRight setter turns into a hidden box.
        /// </summary>
        private Image GetImageRight(TapLayout tapLayout)
        {
            Image img = new Bitmap(Resources.Extern_Starttaste_On_16px);

            if (tapLayout == null)
            {
                return null;
            }

            switch (tapLayout.Type)
            {
                case TapLayoutTypeEnum.MIX_MAIN_TAP_INGREDIENT:
                case TapLayoutTypeEnum.MIX_ADDITION_MANUAL:
                    {
                        return img;
                    }
            }

            return null;
        }

        /// <summary>
        /// Raised only by DoubleClick on the tile control itself, which the designer code wires up.
        /// </summary>
        private void TileHauptprodukt_DoubleClick(object sender, EventArgs e)
        {
            if (TileClick != null)
            {
                TileClick(this, e);
            }
        }

        /// <summary>
        /// Child controls receive their own mouse events instead of panel1, so each one needs these
        /// handlers to keep the hover and pressed look and to forward Click to the tile through
        /// OnClick.
        /// </summary>
        private void WireClick(Control c)
        {
            c.MouseEnter += (_, __) => { panel1.Invalidate(); };
            c.MouseLeave += (_, __) => { _mouseDown = false; panel1.Invalidate(); };
            c.MouseDown += (_, __) => { _mouseDown = true; panel1.Invalidate(); };
            c.MouseUp += (_, __) => { _mouseDown = false; panel1.Invalidate(); };
            c.Click += (_, e) => this.OnClick(e);
        }

        /// <summary>
        /// Gives the same visual feedback as WireClick but forwards no Click, so the right icon
        /// does not also trigger the tile's Click.
        /// </summary>
        private void WireHover(Control c)
        {
            c.MouseEnter += (_, __) => { panel1.Invalidate(); };
            c.MouseLeave += (_, __) => { _mouseDown = false; panel1.Invalidate(); };
            c.MouseDown += (_, __) => { _mouseDown = true; panel1.Invalidate(); };
            c.MouseUp += (_, __) => { _mouseDown = false; panel1.Invalidate(); };
        }

        /// <summary>
        /// Hover comes from the cursor position at paint time, not from a flag, so it stays right
        /// while the cursor moves between panel1 and its children. The rectangle shrinks by one
        /// pixel so the right and bottom border lines fall inside the client area.
        /// </summary>
        private void Card_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            bool hover = panel1.ClientRectangle.Contains(panel1.PointToClient(Cursor.Position));
            panel1.BackColor = _mouseDown ? _downBack : hover ? _hoverBack : _normalBack;

            var rect = panel1.ClientRectangle;
            rect.Width -= 1; rect.Height -= 1;

            using (var path = RoundedRect(rect, 10))
            using (var pen = new System.Drawing.Pen(hover ? _hoverBorder : _border))
            using (var brush = new SolidBrush(panel1.BackColor))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Adds four quarter arcs of diameter 2*radius clockwise from the top left. For bounds
        /// 0,0,150,110 and radius 10, the 20x20 arcs sit at (0,0), (130,0), (130,90) and (0,90).
        /// </summary>
        private static System.Drawing.Drawing2D.GraphicsPath RoundedRect(Rectangle bounds, int radius)
        {
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            int d = radius * 2;
            var arc = new Rectangle(bounds.Location, new Size(d, d));
            path.AddArc(arc, 180, 90);
            arc.X = bounds.Right - d; path.AddArc(arc, 270, 90);
            arc.Y = bounds.Bottom - d; path.AddArc(arc, 0, 90);
            arc.X = bounds.Left; path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Raises the tile's Click as if the card had been clicked, without any mouse input.
        /// </summary>
        public void TriggerAction()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A 3x3 table holds the two icons in fixed 20 pixel side columns and the address in the
        /// middle column. The name and flow counter rows span all three columns, and the rows split
        /// the height 30/40/30 percent.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblAddress = new Label();
            this.lblName = new Label();
            this.lblFlowCounterInfo = new Label();
            this.textHost = new TableLayoutPanel();
            this.pictureBox2 = new PictureBox();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.textHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Image = Resources.Autostart_On_32px;
            this.pictureBox1.Location = new Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(14, 20);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Dock = DockStyle.Fill;
            this.lblAddress.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new Point(23, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(105, 33);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "lblAddress";
            this.lblAddress.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.textHost.SetColumnSpan(this.lblName, 3);
            this.lblName.Dock = DockStyle.Fill;
            this.lblName.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(3, 33);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(145, 44);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "lblName";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFlowCounterInfo
            // 
            this.textHost.SetColumnSpan(this.lblFlowCounterInfo, 3);
            this.lblFlowCounterInfo.Dock = DockStyle.Fill;
            this.lblFlowCounterInfo.Location = new Point(3, 77);
            this.lblFlowCounterInfo.Name = "lblFlowCounterInfo";
            this.lblFlowCounterInfo.Size = new Size(145, 34);
            this.lblFlowCounterInfo.TabIndex = 3;
            this.lblFlowCounterInfo.Text = "lblFlowCounterInfo";
            this.lblFlowCounterInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textHost
            // 
            this.textHost.ColumnCount = 3;
            this.textHost.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.textHost.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.textHost.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.textHost.Controls.Add(this.pictureBox2, 2, 0);
            this.textHost.Controls.Add(this.pictureBox1, 0, 0);
            this.textHost.Controls.Add(this.lblAddress, 1, 0);
            this.textHost.Controls.Add(this.lblName, 0, 1);
            this.textHost.Controls.Add(this.lblFlowCounterInfo, 0, 2);
            this.textHost.Dock = DockStyle.Fill;
            this.textHost.Location = new Point(0, 0);
            this.textHost.Name = "textHost";
            this.textHost.RowCount = 3;
            this.textHost.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.textHost.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.textHost.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.textHost.Size = new Size(151, 111);
            this.textHost.TabIndex = 4;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Resources.main_product_icon_32x32;
            this.pictureBox2.Location = new Point(134, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(14, 20);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textHost);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(151, 111);
            this.panel1.TabIndex = 5;
            // 
            // TileHauptprodukt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "TileHauptprodukt";
            this.Size = new Size(151, 111);
            this.DoubleClick += new EventHandler(this.TileHauptprodukt_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.textHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
