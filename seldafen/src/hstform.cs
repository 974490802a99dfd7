/*
 * Draws a borderless window's whole frame by hand and makes it behave like a normal window. The
 * constructor clips the form to a rounded-rectangle region and turns on user painting. OnPaint
 * then renders the background, command buttons, border, icon and caption into an off-screen bitmap
 * and copies it to the screen. Painting the buttons stores their rectangles and the free title-bar
 * area in fields. The mouse handlers hit-test the last stored client mouse point against those
 * rectangles, so nothing is hoverable or clickable before the first paint. Mouse-down stores
 * anchors that mouse-move uses to drag the form by its title bar or to grow it, and mouse-up
 * triggers close, minimize or maximize.
 */
namespace seldafen {
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


  public partial class hstform : System.Windows.Forms.Form
  {
    #region Constants
      public const int WM_SYSCOMMAND = 0x112; // windows消息
      public const int SC_MOVE = 0xF010; // windows消息为移动
      public const int HTCAPTION = 0x0002; // 指明消息发生在窗口标题栏,HT-hit test
      [DllImport("user32.dll", EntryPoint="ReleaseCapture")] public static extern bool ReleaseCapture();// 释放鼠标捕获函数,当鼠标在此窗体内消息只对此窗体有效
      [DllImport("user32.dll", EntryPoint="SendMessage")] public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
    #endregion
    #region GLOBAL VARIABLES
    // GLOBAL VARIABLES ================================================================
    // ATTRIBUTES VARIABLES
    private int m_edgeRadius = 6; // 用于创建RoundedRect边界控制
    /// <summary>
    /// Horizontal offset from the left edge used to place the title-bar icon and caption; the
    /// icon's x is m_padding plus the border width plus 2, which is 6 + 1 + 2 = 9 by default.
    /// </summary>
    private int m_padding = 6; // 放置控制按钮相对右边框偏移padding
    /// <summary>
    /// Used as the pen width of the outer border and, truncated to int, added to the icon's x
    /// position.
    /// </summary>
    private float m_outborderLineWidth = 1.0f; // 外部边框宽度,亦即rounded round 边角半径接触
    /// <summary>
    /// Height of the band in which the icon and caption are vertically centred, and height of the
    /// draggable title rectangle; the TitleHeight setter rejects values of 16 or less.
    /// </summary>
    private int m_titleHeight = 30; // 标题栏高度,标题栏主要包含标题栏图标，标题文字，Command Buttons,其实minimize,Maximize,close icon default 16x16
    private Size m_iconSize = new Size(16, 16); // 标题栏Icon大小，设置之
    private Color m_outBorderColor = Color.FromArgb(59,  68,  76); // 外部边框颜色

    private Color m_captionColor = Color.FromArgb(38, 91, 178); // Label标题前景色
    /// <summary>
    /// Command buttons are filled with the main colour normally and with the shine colour while the
    /// pointer is over them; the close button uses its own normal and shine pair.
    /// </summary>
    private Color m_cmdButtonMainColor = Color.FromArgb(118, 156, 195); // Command 按钮bg颜色 ,上2/3基色
    private Color m_cmdButtonShineColor = Color.FromArgb(51, 163, 255); // Command 按钮bg颜色 ,下节1/3 hover 色
    private Color m_cmdColseButtonShineColor = Color.FromArgb(250,  86,  45); // Close Command 按钮 hover颜色
    private Color m_cmdCloseButtonNormalColor = Color.FromArgb(201,  71,  39); // Close Command 按钮 上节颜色

    private Font m_captionFont = new Font("Arial", 9.0f, FontStyle.Bold); // 字体
    /// <summary>
    /// Minimize and maximize are each m_cmdButtonWidth wide and the close button
    /// m_cmdCloseButtonWidth; all are m_cmdButtonHeight tall starting at y = 1, and
    /// m_cmdButtonEndWidth is the gap between the close button and the right edge.
    /// </summary>
    private int m_cmdButtonWidth = 32;
    private int m_cmdButtonHeight = 16;
    private int m_cmdCloseButtonWidth = 38;
    private int m_cmdButtonEndWidth = 10;
 
    /// <summary>
    /// When true, a left-button drag that starts outside the title bar resizes the form even if the
    /// pointer is not in the resize area, provided IsResizable is also true.
    /// </summary>
    private bool m_isWindowInSnappable = true; // window 是否能吸取贴近
    private bool m_isResizable = true; // 是否可改变大小

    /// <summary>
    /// Last mouse point in client coordinates; every IsMouseIn... property tests against it, and
    /// mouse-up and double-click act on it rather than on the event's own position.
    /// </summary>
    private Point m_mousePos = new Point(0, 0);
    // Flags VARIABLES
    private bool m_isMouseMoving, m_isMouseDown, m_isWindowResizing;
    /// <summary>
    /// The close, minimize and maximize hover flags are set by OnMouseMove and read by
    /// DrawCmdButton to choose each button's colour.
    /// </summary>
    private bool m_isMouseInCloseButton, m_isMouseInMaxSizeButton, m_isMouseInMinSizeButton, 
      m_isMouseInIconButton, m_isMouseInTitleArea;
    // Role VARIABLES ========================================================
    private GraphicsPath m_Region; // RoundedRect roller
    /// <summary>
    /// Bitmap drawn as the title-bar icon; when set it takes precedence over the form's Icon, and
    /// OnPaint never disposes it.
    /// </summary>
    private Bitmap m_icon; // 标题栏的图标
    /// <summary>
    /// Client-space rectangles filled in while the command buttons are painted; an empty rectangle
    /// makes the matching hit-test property return false.
    /// </summary>
    private Rectangle titlerect, iconrect, minrect, maxrect, closerect, bodyrect, resizerect;

    #region Snap Effect variables
    /// <summary>
    /// Half-width of the band tested by snapHitTest.
    /// </summary>
    const int snapPixels = 5;
    /// <summary>
    /// Drag anchors in screen coordinates: mouse-down stores the pointer and the form location, and
    /// each drag move shifts the form by the pointer's travel and then re-anchors.
    /// </summary>
    Point ptMouseCurrrnetPos;
    Point ptMouseNewPos;
    Point ptFormPos;
    Point ptFormNewPos;
    #endregion
    #endregion



    #region Initialization
    public hstform()
    {
      // InitializeComponent runs first so that Width and Height hold the designer size before the
      // rounded region is built from them.
      InitializeComponent();

      MakeRoundForm();
      // 设置此窗体使用双重缓冲和WM_PAINT来重画窗体，这样重画时就不会闪烁了: 
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
      // Selectable and the standard click and double-click styles let the form take focus and
      // raise the DoubleClick event that OnDoubleClick handles.
      this.SetStyle(ControlStyles.Selectable, true);
      this.SetStyle(ControlStyles.StandardClick, true);
      this.SetStyle(ControlStyles.StandardDoubleClick, true);
      // DoubleBuffer adds a framework buffer on top of the off-screen bitmap that OnPaint already
      // draws into.
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      // ResizeRedraw invalidates the whole form on every resize, so the buttons and the title
      // rectangle are laid out again for the new width.
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      // Opaque stops the background from being erased before OnPaint, which fills the whole region
      // itself.
      this.SetStyle(ControlStyles.Opaque, true);
      this.SetStyle(ControlStyles.SupportsTransparentBackColor, false);
       
      // UpdateStyles applies the style bits set above to the window.
      this.UpdateStyles();
      
    }

   #endregion

    #region Properties


    // 在标题栏上的图标
    public Size IconSize
    {
      get
      {
        return m_iconSize;
      }
      set
      {
        // Changing the size does not repaint; it moves the icon and caption on the next paint.
        m_iconSize = value;
      }
    }
    // 程序运行时图标
    public Bitmap ImageIcon
    {
      get
      {
        return m_icon;
      }
      set
      {
        m_icon = value;
      }
    }
    // caption str的color
    public Color CaptionColor
    {
      get
      {
        return m_captionColor;
      }
      set
      {
        m_captionColor = value;
      }
    }
    // 字体
    public Font CaptionFont
    {
      get
      {
        return m_captionFont;
      }
      set
      {
        m_captionFont = value;
      }
    }
    // Close Button Rectangle
    protected bool IsMouseInCloseButton
    {
      get
      {
        // closerect stays empty until DrawCmdButton lays the close button out. Contains includes
        // the left edge and excludes the right one, so a 38-wide button at x = 159 hits for x 159
        // to 196.
        if (closerect.IsEmpty)
          return false;
        if (closerect.Contains(m_mousePos))
          return true;
        else return false;
      }
    }
    // Min Button
    protected bool IsMouseInMinButton
    {
      get
      {
        if (minrect.IsEmpty)
          return false;
        if (minrect.Contains(m_mousePos))
          return true;
        else return false;
      }
    }
    // Max Button
    protected bool IsMouseInMaxButton
    {
      get
      {
        if (maxrect.IsEmpty)
          return false;
        if (maxrect.Contains(m_mousePos))
          return true;
        else return false;
      }
    }
    // Title Bar Rectangle
    protected bool IsMouseInTitleBar
    {
      get
      {
        // titlerect covers only the free part of the title bar between the icon and the buttons,
        // so pressing on a button does not start a drag.
        if (titlerect.IsEmpty)
          return false;
        if (titlerect.Contains(m_mousePos))
          return true;
        else return false;
      }
    }

    #region 其它
    // 是否可吸取贴近
    protected bool IsWindowSnappable
    {
      get
      {
        return m_isWindowInSnappable;
      }
      set
      {
        m_isWindowInSnappable = value;
      }
    }
    private bool snapHitTest(int value, int snapValue)
    {
      // Strict comparisons give a band of snapPixels - 1 on each side: for snapValue 0 and
      // snapPixels 5, values -4 to 4 hit and values of 5 or -5 miss.
      if (value > (snapValue - snapPixels) && value < (snapValue + snapPixels))
        return true;
      else
        return false;
    }
    #endregion
    #region DragDrop Resize Area
    // Resize Area
    protected bool IsMouseInResizeArea
    {
      get
      {
        if (resizerect.IsEmpty)
          return false;
        if (resizerect.Contains(m_mousePos))
          return true;
        else return false;
      }
    }
    public bool IsResizable
    {
      get
      {
        return m_isResizable;
      }
      set
      {
        // Invalidates only when the value changes; the repaint runs later, after the new value has
        // been stored.
        if (m_isResizable != value)
          Invalidate();
        m_isResizable = value;
      }
    }
    #endregion
    // 标题栏高
    public int TitleHeight
    {
      get
      {
        return m_titleHeight;
      }
      set
      {
        // Values of 16 or less are ignored silently, which keeps the bar taller than the default
        // 16-pixel icon.
        if (value <= 16)
          return;
        m_titleHeight = value;
      }
    }
    // Title Button back color
    public Color CmdButtonBackColor
    {
      get
      {
        return m_cmdButtonMainColor;
      }
      set
      {
        m_cmdButtonMainColor = value;
      }
    }
    // Title button move color
    public Color CmdButtonMoveColor
    {
      get
      {
        return m_cmdButtonShineColor;
      }
      set
      {
        m_cmdButtonShineColor = value;
      }
    }
    // close title button move color
    public Color CmdCloseButtonMoveColor
    {
      get
      {
        return m_cmdColseButtonShineColor;
      }
      set
      {
        m_cmdColseButtonShineColor = value;
      }
    }
    // close title button normal color
    public Color CmdCloseButtonNormalColor
    {
      get
      {
        return m_cmdCloseButtonNormalColor;
      }
      set
      {
        m_cmdCloseButtonNormalColor = value;
      }
    }
    // 外部边框颜色
    public Color FormOutBorderColor
    {
      get
      {
        return m_outBorderColor;
      }
      set
      {
        m_outBorderColor = value;
      }
    }
    #endregion



    #region Utility
    /// <summary>
    /// 测量Icon的大小,如果当前窗体存在Icon就按窗体高度度量；如果m_icon单独存在就按m_icon.Width,m_icon.Height度量
    /// </summary>
    /// <returns></returns>
    protected virtual  Size MeasureNormalIconSize()
    {
      // With a form Icon, the width comes from the icon but the height is the form's full Height.
      // m_icon is measured only when Icon is null, and (0,0) is returned when there is no icon at
      // all.
      if (Icon != null)
        return new Size(this.Icon.Width, Height);
      else if (Icon == null && m_icon != null)
        return new Size(m_icon.Width, m_icon.Height);
      else return new Size(0, 0);
    }
    #region build round rect
    protected virtual GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
    {
      GraphicsPath gp = new GraphicsPath();

      int l = rectangle.Left;
      int t = rectangle.Top;
      int w = rectangle.Width;
      int h = rectangle.Height;
      // AddArc takes a bounding box, so each corner uses a square with side 2 * radius.
      int d = radius << 1;  // ie radius * 2;

      // The figure runs clockwise from the top-left corner, and each line joins the end of one
      // 90-degree arc to the start of the next. For rectangle (0,0,207,117) and radius 6, the top
      // edge runs from (6,0) to (201,0) and the top-right arc sits in the box (195,0,12,12).
      gp.AddArc(l, t, d, d, 180, 90);
      gp.AddLine(l + radius, t, l + w - radius, t);
      gp.AddArc(l + w - d, t, d, d, 270, 90);
      gp.AddLine(l + w, t + radius, l + w, t + h - radius);
      gp.AddArc(l + w - d, t + h - d, d, d, 0, 90);
      gp.AddLine(l + w - radius, t + h, l + radius, t + h);
      gp.AddArc(l, t + h - d, d, d, 90, 90);
      gp.AddLine(l, t + h - radius, l, t + radius);

      // CloseFigure joins the last line back to the first arc so the path can be filled or turned
      // into a Region.
      gp.CloseFigure();

      return gp;

    }

        /// <summary>
        /// Built like CreateRoundRectangle, but only the top two corners are arcs; the right side
        /// runs straight to the bottom, and the bottom edge and left side meet at square corners.
        /// </summary>
        private GraphicsPath CreateTopRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            int d = radius << 1;  // ie radius * 2;

            gp.AddArc(l, t, d, d, 180, 90);
            gp.AddLine(l + radius, t, l + w - radius, t);
            gp.AddArc(l + w - d, t, d, d, 270, 90);
            gp.AddLine(l + w, t + radius, l + w, t + h);
            gp.AddLine(l + w, t + h, l, t + h);
            gp.AddLine(l, t + h, l, t + radius);

            gp.CloseFigure();

            return gp;

        }
    private GraphicsPath CreateBottomRadialPath(Rectangle rectangle)
    {
      GraphicsPath path = new GraphicsPath();
      // Create the path
      RectangleF _rect = rectangle;
      // The ellipse is 1.7 times as wide and 2.3 times as tall as the rectangle, shifted so that
      // its centre falls on the middle of the rectangle's bottom edge: (0,0,100,20) becomes
      // (-35,-3,170,46) with centre (50,20).
      _rect.X -= rectangle.Width * 0.35f;
      _rect.Y -= rectangle.Height * 0.15f;
      _rect.Width *= 1.7f;
      _rect.Height *= 2.3f;
      path.AddEllipse(_rect);
      path.CloseFigure();

      return path;
    }
    #endregion
    /// <summary>
    /// 绘制Round form
    /// </summary>
    protected virtual void MakeRoundForm()
    {
      // The path is built from the current size only when none exists; OnSizeChanged rebuilds it
      // before calling here so a resize gets a fresh outline.
      if (m_Region == null)
        m_Region = CreateRoundRectangle(new Rectangle(0, 0, Width, Height), m_edgeRadius);
      if (Region != null)
      {
        // The old Region is disposed before being replaced, because each call creates a new Region
        // object.
        Region.Dispose();
        Region = null;
      }
      // Setting Region makes Windows clip the window to the rounded outline, which cuts off the
      // four corners.
      Region = new Region(m_Region);
    }

    /// <summary>
    /// 绘制Form背景
    /// </summary>
    /// <param name="g"></param>
    /// <param name="brush"></param>
    protected virtual void DrawBackGroundColor(Graphics g, Brush brush)
    {
      // The brush argument is overwritten: a fresh brush in the current BackColor is created and
      // disposed on each call.
      brush = new SolidBrush(this.BackColor);
      g.FillPath(brush, m_Region);
      brush.Dispose();
      brush = null;

 
    }
    /// <summary>
    /// draw 边框
    /// </summary>
    /// <param name="g"></param>
    /// <param name="pen"></param>
    protected virtual void DrawOutBorderLine(Graphics g, Pen pen, float width)
    {
      // 外边框
      pen = new Pen(m_outBorderColor, width);
      g.SmoothingMode = SmoothingMode.HighQuality;
      // The outer outline is one pixel smaller than the form so that its right and bottom strokes
      // land on the bitmap's last column and row instead of past them.
      using (GraphicsPath outer = CreateRoundRectangle(new Rectangle(0, 0, Width-1, Height-1), m_edgeRadius))
        g.DrawPath(pen, outer);
      pen.Dispose();
      pen = null;
      // 内边框
      pen = new Pen(Color.White);
      // A white 1-pixel outline one pixel inside the outer one gives the frame a light inner edge.
      using (GraphicsPath inner = CreateRoundRectangle(new Rectangle(1, 1, Width - 3, Height - 3), m_edgeRadius))
        g.DrawPath(pen, inner);
      // Smoothing is reset so that later drawing on the same Graphics is not anti-aliased.
      g.SmoothingMode = SmoothingMode.Default;

      pen.Dispose();
      pen = null;
    }

    /// <summary>
    /// 绘制标题栏Icon
    /// </summary>
    /// <param name="g"></param>
    /// <param name="bmpIcon"></param>
    protected virtual void DrawIcon(Graphics g, Bitmap bmpIcon)
    {
      if (bmpIcon == null || !ShowIcon)
        return;
      // The icon is centred vertically in the title bar: (30 - 16) / 2 = 7 with the defaults.
      int locationYofIcon = (m_titleHeight - m_iconSize.Height) / 2; // 计算标题栏Icon放置的Y坐标位置
      g.SmoothingMode = SmoothingMode.HighQuality;
        g.DrawImage(bmpIcon,
          new Rectangle(
            m_padding + (int)m_outborderLineWidth + 2,
            locationYofIcon,
            m_iconSize.Width,
            m_iconSize.Height),
          0,
          0,
          bmpIcon.Width+1,
          bmpIcon.Height+1,
          GraphicsUnit.Pixel);
      g.SmoothingMode = SmoothingMode.Default;
    }

    /// <summary>
    /// 绘制标题
    /// </summary>
    /// <param name="g"></param>
    /// <param name="brush"></param>
    protected virtual void DrawCaption(Graphics g, Brush brush)
    {
      // Text that is empty or only whitespace draws nothing.
      if (Text == string.Empty || Text.Trim() == "")
        return;
      SizeF strSize = g.MeasureString(Text, m_captionFont);

      // The caption starts after the icon slot whether or not an icon is drawn: 6 + 2 + 16 + 5 =
      // 29 with the defaults.
      int nCaptionX = m_padding + 2 + m_iconSize.Width + 5;

      int nCaptionY = (m_titleHeight - (int)strSize.Height) / 2;
      // If the form is narrower than the text width plus 50, the layout box shrinks to Width - 110
      // and DrawString clips inside it; otherwise the box is the text width plus 5. For text 200
      // wide on a 207-wide form, the box is 97 wide.
      int nCaptionWidth = Width < (int)strSize.Width + 50 ? 
        Width - 110 : (int)(strSize.Width + 5);
      int nCaptionHeight = (int)(strSize.Height);

      brush = new SolidBrush(m_captionColor);
      g.DrawString(Text, m_captionFont, brush, new Rectangle(nCaptionX, nCaptionY, nCaptionWidth, nCaptionHeight));
      brush.Dispose();
      brush = null;
    }
    /// <summary>
    /// 绘制命令按钮
    /// </summary>
    /// <param name="g"></param>
    /// <param name="brush"></param>
    /// <param name="pen"></param>
    protected virtual void DrawCmdButton(Graphics g, Brush brush, Pen pen)
    {
      // Without a control box no buttons are drawn, and the title rectangle runs from just past
      // the icon to the right edge.
      if (!ControlBox)
      {
        titlerect = new Rectangle((m_padding + m_iconSize.Width + 10), 0,
                    Width - (m_padding + m_iconSize.Width + 10), m_titleHeight);
        return;
      }
      // Buttons are laid out right to left, close first, then maximize, then minimize, with
      // one-pixel gaps between them. At Width 207 with the defaults, close sits at 159 (207 - 38 -
      // 10), maximize at 126 (207 - 38 - 32 - 1 - 10), and minimize at 93 when maximize is shown.
      int xpos1 = 0;
      int xpos2 = 0;
      int xpos3 = m_cmdButtonEndWidth;
      int xposLeft = 0;
      int boxWidth = 0;
      // Set once the maximize button has been drawn, so minimize is placed one more slot to the
      // left; without it, minimize takes maximize's slot.
      bool isMaximized = false;
      //
      // 绘制close button
      //
      xpos3 = Width - (m_cmdCloseButtonWidth + xpos3);
      // xposLeft always ends up as the x of the leftmost visible button, where the outline around
      // the group begins.
      xposLeft = xpos3; // 第一个可见button（close button）的坐标
      // boxWidth adds up the widths of the visible buttons: 38 + 32 + 32 = 102 for all three. Each
      // absent button subtracts one, so close plus minimize gives 38 - 1 + 32 = 69.
      boxWidth += m_cmdCloseButtonWidth;
      DrawCmdButton(2, g, pen, brush, xpos3);// 参数2代表Close Button

      if (MaximizeBox)
      {
        // 绘制Max button
        xpos2 = Width - (m_cmdCloseButtonWidth + m_cmdButtonWidth + 1 + m_cmdButtonEndWidth); //Width-cmdCloseButtonWidth-cmdButtonWidth-cmdButtonEndWidth
        xposLeft = xpos2;// 如果maxbox支持那max button会成为第一个可见button
        boxWidth += m_cmdButtonWidth;
        DrawCmdButton(1, g, pen, brush, xpos2);
        isMaximized = true;
      }
      else
      {
        boxWidth--;//弥补paintcommand buttom时多加的一个像素,如果不resize不会出现该问题，因为paintcommand on resize in handle by internal
      }
      if (MinimizeBox)
      {
        // 绘制min button
        if (isMaximized)
          xpos1 = Width - (m_cmdCloseButtonWidth + m_cmdButtonWidth + 2 + m_cmdButtonEndWidth + m_cmdButtonWidth);
        else
          xpos1 = Width - (m_cmdCloseButtonWidth + m_cmdButtonWidth + 1 + m_cmdButtonEndWidth);
        xposLeft = xpos1;
        boxWidth += m_cmdButtonWidth;
        DrawCmdButton(0, g, pen, brush, xpos1);

      }
      else
      {
        boxWidth--;
      }
      // The draggable title rectangle spans from after the icon to the left of the button group.
      // With all three buttons on a 207-wide form it starts at x 27 with width 207 - (16 + 5 + 6 +
      // 102 + 10 + 4) = 64, ending before minimize at 93.
      titlerect = new Rectangle((m_iconSize.Width + 5 + m_padding), 0,
                    Width - (m_iconSize.Width + 5 + m_padding + boxWidth + m_cmdButtonEndWidth+4), m_titleHeight);
      // The group outline is drawn last so that it sits over the button edges.
      DrawCmdButtonAllOutBorder(g, pen, xposLeft, boxWidth);
    }

    /// <summary>
    /// 绘制指定ID的Command Button
    /// </summary>
    /// <param name="btnNumber">命令ID</param>
    /// <param name="g">Graphics</param>
    /// <param name="pen">Pen</param>
    /// <param name="brush">Brush</param>
    /// <param name="xpos">x坐标</param>
    protected virtual void DrawCmdButton(int btnNumber, Graphics g, Pen pen, Brush brush, int xpos)
    {
      // Every branch repeats the same steps. It picks the normal or hover colour, stores the
      // button rectangle for hit testing and fills it. Then it lays a white vertical gradient over
      // the top 8 rows and refills from row 7 down, so the sheen shows only on rows 1 to 6, and
      // finally draws the outline.
      if (btnNumber == 0) // min button
      {
        if (m_isMouseInMinSizeButton)
          brush = new SolidBrush(m_cmdButtonShineColor);
        else
          brush = new SolidBrush(m_cmdButtonMainColor);
        // minrect is what IsMouseInMinButton and mouse-up test against.
        minrect = new Rectangle(xpos, 1, m_cmdButtonWidth, m_cmdButtonHeight);
        g.FillRectangle(brush, minrect);
        Color lineColor = Color.FromArgb(200, Color.White);
        Color _backColor = Color.FromArgb(20, Color.White);

        using (LinearGradientBrush gb = new LinearGradientBrush(
          new Rectangle(xpos, 1, m_cmdButtonWidth, 8), lineColor, _backColor, LinearGradientMode.Vertical))
        {
          g.FillRectangle(gb, new Rectangle(xpos, 1, m_cmdButtonWidth, 8));
        }

        g.FillRectangle(brush, new Rectangle(xpos, 7, m_cmdButtonWidth, m_cmdButtonHeight - 7));
        // draw border
        pen = new Pen(m_outBorderColor, 1);
        // This outline is one pixel wider than the fill, so its right edge lands on the first
        // pixel of the next button; the close button's outline is not widened.
        g.DrawRectangle(pen, new Rectangle(xpos, 1, m_cmdButtonWidth + 1, m_cmdButtonHeight));

        
        brush.Dispose();
        brush = null;
        pen.Dispose();
        pen = null;
      }
      else if (btnNumber == 1) // max button
      {
        if (m_isMouseInMaxSizeButton)
          brush = new SolidBrush(m_cmdButtonShineColor);
        else
          brush = new SolidBrush(m_cmdButtonMainColor);
        maxrect = new Rectangle(xpos, 1, m_cmdButtonWidth, m_cmdButtonHeight);
        g.FillRectangle(brush, maxrect);
        Color lineColor = Color.FromArgb(200, Color.White);
        Color _backColor = Color.FromArgb(20, Color.White);

        using (LinearGradientBrush gb = new LinearGradientBrush(
          new Rectangle(xpos, 1, m_cmdButtonWidth, 8), lineColor, _backColor, LinearGradientMode.Vertical))
        {
          g.FillRectangle(gb, new Rectangle(xpos, 1, m_cmdButtonWidth, 8));
        }

        g.FillRectangle(brush, new Rectangle(xpos, 7, m_cmdButtonWidth, m_cmdButtonHeight - 7));
        // draw border
        pen = new Pen(m_outBorderColor, 1);
        g.DrawRectangle(pen, new Rectangle(xpos, 1, m_cmdButtonWidth + 1, m_cmdButtonHeight));

        brush.Dispose();
        brush = null;
        pen.Dispose();
        pen = null;
      }
      else // close button
      {
        if (m_isMouseInCloseButton)
          brush = new SolidBrush(m_cmdColseButtonShineColor);
        else
          brush = new SolidBrush(m_cmdCloseButtonNormalColor);
        closerect = new Rectangle(xpos, 1, m_cmdCloseButtonWidth, m_cmdButtonHeight);
        g.FillRectangle(brush, closerect);
        Color lineColor = Color.FromArgb(200, Color.White);
        Color _backColor = Color.FromArgb(20, Color.White);

        using (LinearGradientBrush gb = new LinearGradientBrush(
          new Rectangle(xpos, 1, m_cmdCloseButtonWidth, 8), lineColor, _backColor, LinearGradientMode.Vertical))
        {
          g.FillRectangle(gb, new Rectangle(xpos, 1, m_cmdCloseButtonWidth, 8));
        }

        g.FillRectangle(brush, new Rectangle(xpos, 7, m_cmdCloseButtonWidth, m_cmdButtonHeight - 7));
        // draw border
        pen = new Pen(m_outBorderColor, 1);
        g.DrawRectangle(pen, new Rectangle(xpos, 1, m_cmdCloseButtonWidth, m_cmdButtonHeight));

        brush.Dispose();
        brush = null;
        pen.Dispose();
        pen = null;
      }
      //draw image
      DrawCmdButtonImage(g, btnNumber);
    }// end Draw Cmd Button
    /// <summary>
    /// 绘制Command Button上的Image
    /// </summary>
    /// <param name="g">GraPhic</param>
    /// <param name="btnNumber">命令ID</param>
    protected virtual void DrawCmdButtonImage(Graphics g, int btnNumber)
    {
      if (!ControlBox)
        return;
      int x, y;
      if (btnNumber == 2) // 如果是Close Button
      { 
        if (!closerect.IsEmpty)  
        {
          // For the default 38-wide close button the glyph's x is 159 + (38 - 16) / 2 = 170; the
          // button is 16 high, which is not more than 16, so y is its Top, 1.
          x = (closerect.Width > 16) ? // 绘制的Image的坐标,如果按钮宽大于16x16则中心，否则在正中绘制
            (closerect.Width - 16) / 2 : closerect.X; 
          x += closerect.Left;
          y = (closerect.Height > 16) ? 
            (closerect.Height - 16) / 2 : closerect.Top;
          g.DrawImage(Properties.Resources.close, x, y);
        }
      }
      if (btnNumber == 1) // 如果是Max Button
      {
        if (!maxrect.IsEmpty)
        {
          x = (maxrect.Width > 16) ?
            (maxrect.Width - 16) / 2 : maxrect.X;
          x += maxrect.Left;
          y = (maxrect.Height > 16) ?
            (maxrect.Height - 16) / 2 : maxrect.Top;
          // The maximize glyph shows in the Normal state and the restore glyph in any other state.
          if (WindowState == FormWindowState.Normal)
            g.DrawImage(Properties.Resources.maximize, x, y);
          else
            g.DrawImage(Properties.Resources.restore, x, y);
        }
      }
      if (btnNumber == 0) // 如果是Min Button
      {
        if (!minrect.IsEmpty)
        {
          x = (minrect.Width > 16) ?
            (minrect.Width - 16) / 2 : minrect.X;
          x += minrect.Left;
          y = (minrect.Height > 16) ?
            (minrect.Height - 16) / 2 : minrect.Top;
          g.DrawImage(Properties.Resources.minimize, x, y);
        }
      }
    }
    /// <summary>
    /// 绘制命令按钮的命令栏，由三个gap 三个地线组成的
    /// </summary>
    /// <param name="g"></param>
    /// <param name="btnNumber"></param>
    /// <param name="xpos"></param>
    protected virtual void DrawCmdButtonSpliter(Graphics g, int btnNumber, int xpos)
    {
      // Draws a 4- or 5-pixel horizontal gradient strip at a button's edge. For close, the strip
      // sits at its left edge, is brighter on the left, and is drawn only when another button
      // exists. For maximize and minimize, it sits near their right edge and is brighter toward
      // the right.
      if (!ControlBox)
        return;
      Color lineColor = Color.FromArgb(50, Color.White);
      Color backColor = Color.FromArgb(10, Color.White);
      if (btnNumber == 2)
      {
        if (MaximizeBox || MinimizeBox)
        {
          Rectangle spliterRect = new Rectangle(xpos - 1, 1, 4, m_cmdButtonHeight);
          using (LinearGradientBrush gb = new LinearGradientBrush(spliterRect,
            lineColor, backColor, LinearGradientMode.Horizontal))
          {
            g.FillRectangle(gb, spliterRect);
          }
        }
        
      }
      if (btnNumber == 1)
      {
        Rectangle spliterRect = new Rectangle(xpos + (m_cmdButtonWidth - 3), 1, 4, m_cmdButtonHeight);
        using (LinearGradientBrush gb = new LinearGradientBrush(spliterRect,
          backColor, lineColor, LinearGradientMode.Horizontal))
        {
          g.FillRectangle(gb, spliterRect);
        }
      }
      if (btnNumber == 0)
      {
        Rectangle spliterRect = new Rectangle(xpos + (m_cmdButtonWidth - 2), 1, 5, m_cmdButtonHeight);
        using (LinearGradientBrush gb = new LinearGradientBrush(spliterRect,
          backColor, lineColor, LinearGradientMode.Horizontal))
        {
          g.FillRectangle(gb, spliterRect);
        }
      }
    }

    /// <summary>
    /// 绘制命令按钮外面的边框
    /// </summary>
    /// <param name="g">Graphics</param>
    /// <param name="pen">Pen</param>
    /// <param name="xpos">x坐标</param>
    /// <param name="boxWidth">所有命令按钮的宽</param>
    protected virtual void DrawCmdButtonAllOutBorder(Graphics g, Pen pen, int xpos, int boxWidth)
    {
      if (!ControlBox)
        return;
      // Frames all visible buttons with a 1-pixel WhiteSmoke rectangle that starts one pixel left
      // of the leftmost button and is boxWidth + 4 wide. For all three buttons on a 207-wide form
      // this is (92,1,106,17), whose right edge at 198 clears the close outline at 197.
      pen = new Pen(Color.WhiteSmoke, 1);
      Rectangle rect = new Rectangle(xpos - 1, 1, boxWidth+4, m_cmdButtonHeight + 1);

      g.DrawRectangle(pen, rect);
      pen.Dispose();
      pen = null;
    }
    #endregion
    #region Event Handling
    // ** Form的大小改变引发该Event
    protected override void OnSizeChanged(EventArgs e)
    {
      // Sizes of 100 or less in either direction return before the region is rebuilt and before
      // base.OnSizeChanged runs, so the previous outline stays and SizeChanged is not raised for
      // them.
      if (Width <= 100 || Height <= 100)
        return;
      // The path is rebuilt first because MakeRoundForm only creates one when none exists.
      m_Region = CreateRoundRectangle(new Rectangle(0, 0, Width, Height), m_edgeRadius);
      MakeRoundForm();

      base.OnSizeChanged(e);
    }
    // ** Form paint
    protected override void OnPaint(PaintEventArgs e)
    {
      // ** create a mem bitmap---double buff
      Graphics gg;
      Bitmap gBitmap = null;
      Bitmap iconBitmap = null;
      Brush brush = null;
      Pen pen = null;
      // Everything is drawn into a bitmap the size of the form and copied to the screen in one
      // call, so a partly drawn frame never shows.
      gBitmap = new Bitmap(Width, Height);
      gg = Graphics.FromImage(gBitmap);
      gg.SmoothingMode = SmoothingMode.HighSpeed;
      gg.CompositingQuality = CompositingQuality.HighQuality;
      gg.InterpolationMode = InterpolationMode.High;
      // m_icon takes priority over the form's Icon; the Icon is converted to a fresh bitmap on
      // every paint.
      if (m_icon != null)
        iconBitmap = m_icon;
      if (Icon != null && m_icon == null)
      {
        iconBitmap = Icon.ToBitmap();
      }
      // Order matters. The background goes first, the border is drawn after the buttons so its
      // lines run over their top edge, and the icon and caption go on top. DrawCmdButton also
      // refreshes the rectangles that the mouse handlers test.
      DrawBackGroundColor(gg, brush);
      DrawCmdButton(gg, brush, pen);
      DrawOutBorderLine(gg, pen, m_outborderLineWidth);
      DrawIcon(gg, iconBitmap);
      DrawCaption(gg, brush);
      // A bitmap converted from Icon above is this paint's own.
      if (iconBitmap != null && iconBitmap != m_icon)
        iconBitmap.Dispose();
      // ** 复制显示Graphics(mem Graphics) to original screen(memb Graphic show,then can Dispose)
      e.Graphics.DrawImageUnscaled(gBitmap, 0, 0, Width, Height);
      // The bitmap and its Graphics are created for each paint and released here.
      gg.Dispose();
      gg = null;
      gBitmap.Dispose();
      gBitmap = null;
    }
    /// <summary>
    /// 鼠标按下时
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Only the left button starts a drag. The press point in client coordinates later decides
      // whether the form moves or resizes, and the screen pointer and the form location become the
      // move anchors.
      if (e.Button == MouseButtons.Left)
      {
        m_mousePos = new Point(e.X, e.Y);
        m_isMouseDown = true;
        ptMouseCurrrnetPos = Control.MousePosition;
        ptFormPos = Location;
      }
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        // Releasing the left button ends any move or resize.
        m_isMouseDown = false;
        m_isMouseMoving = false;
        m_isWindowResizing = false;
      }
      // The command buttons act on release using the last stored mouse point; these checks run for
      // any mouse button, not only the left one.
      if (IsMouseInCloseButton)
      {
        Close();
      }
      if (IsMouseInMinButton)
      {
        // The hover flag is cleared first so the button draws in its normal colour when the form
        // is shown again.
        m_isMouseInMinSizeButton = false;
        WindowState = FormWindowState.Minimized;
      }
      if (IsMouseInMaxButton)
      {
        m_isMouseInMaxSizeButton = false;
        WindowState = (WindowState == FormWindowState.Maximized) ? FormWindowState.Normal : 
          FormWindowState.Maximized;
      }
    }
    // ** 当鼠标Move时...
    protected override void OnMouseMove(MouseEventArgs e)
    {
      Point mouseMovePos = new Point(e.X, e.Y);
      if (m_isMouseDown)
      {
        // m_mousePos is not updated during a move, so the title-bar test keeps answering for the
        // press point for the whole drag.
        if (IsMouseInTitleBar || m_isMouseMoving)
        {
          // 鼠标在标题栏按下鼠标lefy button抓住Form拖住走，与Form的Move时event驱动的效果一样
          ptMouseNewPos = Control.MousePosition;
          // Screen coordinates are used because client coordinates shift along with the form. With
          // anchors at pointer (500,300) and form (400,250), a pointer at (510,305) moves the form
          // to (410,255), and both anchors then take the new values.
          ptFormNewPos.X = ptMouseNewPos.X - ptMouseCurrrnetPos.X + ptFormPos.X;
          ptFormNewPos.Y = ptMouseNewPos.Y - ptMouseCurrrnetPos.Y + ptFormPos.Y;
          Location = ptFormNewPos;
          ptFormPos = ptFormNewPos;
          ptMouseCurrrnetPos = ptMouseNewPos;
        }
        else if ((IsMouseInResizeArea || m_isWindowInSnappable ) && IsResizable) 
        {
          // The size grows by the pointer's travel since the last point. At 300x200 with last
          // point (290,190), a move to (300,195) gives 310x205, and the new point becomes the
          // reference for the next move.
          int newWidth = mouseMovePos.X - m_mousePos.X + Size.Width;
          int newHeight = mouseMovePos.Y - m_mousePos.Y + Size.Height;
          // A width under 100 is raised to 100, and a height under 100 is raised only when the
          // width is acceptable; m_isWindowResizing is true only when neither side was clamped.
          if (newWidth < 100)
          {
            newWidth = 100;
            m_isWindowResizing = false;
          }
          else if (newHeight < 100)
          {
            newHeight = 100;
            m_isWindowResizing = false;
          }
          else
          {
            m_isWindowResizing = true;
          }
          Size = new Size(newWidth, newHeight);
          m_mousePos = mouseMovePos;
        }
      }
      else
      {
        // While no button is held, the stored point follows the pointer so the hover and cursor
        // feedback stay current.
        m_mousePos = new Point(e.X, e.Y); // ** refresh current mouse position
        if (IsMouseInResizeArea && IsResizable)
          Cursor = Cursors.SizeNWSE;
        else
          Cursor = Cursors.Arrow;
        // Each button repaints only its own rectangle, on entering and on leaving; the leave case
        // invalidates only if the flag was set, so moving elsewhere does not keep repainting it.
        if (IsMouseInCloseButton)
        {
          m_isMouseInCloseButton = true;
          Invalidate(closerect, false);
        }
        else
        {
          if (m_isMouseInCloseButton)
            Invalidate(closerect, false);
          m_isMouseInCloseButton = false;
        }
        if (IsMouseInMinButton)
        {
          m_isMouseInMinSizeButton = true;
          Invalidate(minrect, false);
        }
        else
        {
          if (m_isMouseInMinSizeButton)
            Invalidate(minrect, false);
          m_isMouseInMinSizeButton = false;
        }
        if (IsMouseInMaxButton)
        {
          m_isMouseInMaxSizeButton = true;
          Invalidate(maxrect, false);
        }
        else
        {
          if (m_isMouseInMaxSizeButton)
            Invalidate(maxrect, false);
          m_isMouseInMaxSizeButton = false;
        }
      }
    }// end mouse move event
    protected override void OnDoubleClick(EventArgs e)
    {
      // Uses the last stored mouse point, so a double-click on the free title area switches
      // between maximized and normal, and does nothing when the form has no maximize box.
      if (IsMouseInTitleBar)
      {
        if (!MaximizeBox)
          return;
        WindowState = (WindowState == FormWindowState.Maximized) ?
          FormWindowState.Normal : FormWindowState.Maximized;
      }
    }
    #endregion

  }
}
