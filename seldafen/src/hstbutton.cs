/*
 * Draws a push button entirely in its own OnPaint. The control is clipped to a rounded rectangle
 * and filled with BackColor. A top-half shine goes over the fill, then a lower shine while hovered
 * or focused, then the text, and a rounded outline comes last. The mouse and focus overrides only
 * set the hover and pressed flags and invalidate, so each visual change shows up through a
 * repaint. CreateRoundRectangle builds the shape for both the window region and the border, and
 * the pen handed to DrawBorder or DrawDisable is disposed by them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using seldafen.menurender;

namespace seldafen
{
  public class hstbutton : Button
  {
    private IContainer components;

    /// <summary>
    /// Rounded outline of the client area, rebuilt in the constructor and in OnSizeChanged. It also
    /// becomes the window Region, so pixels outside it are neither painted nor clickable.
    /// </summary>
    private GraphicsPath m_Region = null;
    /// <summary>
    /// True while the pointer is over the button or it has keyboard focus; it turns on the lower
    /// shine in OnPaint.
    /// </summary>
    private bool IsMouseHover;
    /// <summary>
    /// True between mouse down and mouse up; it shortens the upper shine in DrawUpperShine.
    /// </summary>
    private bool IsMouseDown;
    private int m_radius = 3;
    private Color m_outBorderColor = Color.DarkGreen;
    private Color m_upperShineColor = Color.White;
    private Color	m_bottomShineColor = Color.FromArgb(140,Color.White);

    protected override void Dispose(bool disposing)
    {
      if(disposing && components!=null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();

    }

    public hstbutton()
    {
    	InitializeComponent();
      this.BackColor = Color.YellowGreen;
      // The path is in absolute client coordinates taken at construction time, so it is replaced
      // on every size change.
      m_Region = this.CreateRoundRectangle(this.ClientRectangle,m_radius);
      if(m_Region!=null)
        this.Region = new Region(m_Region);
      // UserPaint with AllPaintingInWmPaint sends all drawing, background included, through
      // OnPaint, and DoubleBuffer renders it off-screen first.
      this.SetStyle(ControlStyles.UserPaint |ControlStyles.AllPaintingInWmPaint  | ControlStyles.DoubleBuffer ,true);
    }
    
    
    public int ButtonCornorRadius
    {
      get
      {
          return m_radius;
      }
      set
      {
          // Negative values are ignored. The border picks up a new radius at the next paint, but
          // m_Region and the window region keep the old corners until the next size change.
          if(value <0)
              return;
          m_radius = value;
      }
    }

   
    public Color OutBorderColor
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
    public Color UpperShineColor
    {
        get
        {
            return m_upperShineColor;
        }
        set
        {
            m_upperShineColor = value;
        }
    }
    public Color BottomShineColor
    {
        get
        {
            return m_bottomShineColor;
        }
        set
        {
            m_bottomShineColor = value;
        }
    }
    //virtual functions for devire
    protected virtual GraphicsPath CreateRoundRectangle(Rectangle rectangle,int radius)
    {
        GraphicsPath path = new GraphicsPath();

        int l = rectangle.Left;
        int t = rectangle.Top;
        int w = rectangle.Width;
        int h = rectangle.Height;
        // d is the arc diameter. With rectangle (0,0,75,23) and radius 3, d is 6, so the top-left
        // arc sits in box (0,0,6,6) and the top edge runs from x 3 to x 72.
        int d = radius << 1;

        // Corners and edges are added clockwise from the top-left, each line starting where the
        // previous arc ends, so the path stays one closed figure.
        path.AddArc(l,t,d,d,180,90);
        path.AddLine(l + radius,t,l+w-radius,t);
        path.AddArc(l + w - d,t,d,d,270,90);
        path.AddLine(l+w,t+radius,l+w,t+h-radius);
        path.AddArc(l + w - d,t + h - d,d,d,0,90);
        path.AddLine(l+w-radius,t+h,l+radius,t+h);
        path.AddArc(l,t+h-d,d,d,90,90);
        path.AddLine(l,t+h-radius,l,t+radius);
        path.CloseFigure();
        return path;
    }
    
    protected override void OnMouseDown(MouseEventArgs mevent)
    {
        IsMouseDown = true;
        this.Invalidate();
        base.OnMouseDown (mevent);
    }
    protected override void OnMouseUp(MouseEventArgs mevent)
    {
        IsMouseDown = false;
        this.Invalidate();
        base.OnMouseUp (mevent);
    }

    protected override void OnMouseEnter(EventArgs e)
    {
       IsMouseHover = true;
       this.Invalidate();
       base.OnMouseEnter (e);
    }
    protected override void OnMouseLeave(EventArgs e)
    {
       base.OnMouseLeave (e);
       IsMouseHover = false;
       this.Invalidate();
    }
    protected override void OnGotFocus(EventArgs e)
    {
       // Focus reuses the hover flag, so a focused button keeps its lower shine without the
       // pointer, and losing focus clears it even while the pointer stays over the button.
       IsMouseHover = true;
       this.Invalidate();
       base.OnGotFocus (e);
    }
    protected override void OnLostFocus(EventArgs e)
    {
       base.OnLostFocus (e);
       IsMouseHover = false;
       this.Invalidate();
    }
    protected override void OnSizeChanged(EventArgs e)
    {
        m_Region = this.CreateRoundRectangle(this.ClientRectangle,m_radius);
        if(m_Region != null)
            this.Region = new Region(m_Region);
        base.OnSizeChanged (e);
    }

    //virtual functions for devire
    protected virtual void DrawBorder(Graphics g,Pen pen)
    {
        if(m_Region != null)
        {
            // Smoothing is switched on only for the outline and reset to Default afterwards, so
            // later drawing on the same Graphics is unaffected.
            g.SmoothingMode=SmoothingMode.HighQuality;
            g.InterpolationMode =System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            // The outline is one pixel smaller than the client area so its right and bottom edges
            // land on the last visible column and row.
            using (GraphicsPath border = CreateRoundRectangle (new Rectangle (this.ClientRectangle.Left,this.ClientRectangle.Top,this.ClientRectangle.Width-1,this.ClientRectangle.Height-1),m_radius))
                g.DrawPath (pen, border);
            g.SmoothingMode=SmoothingMode.Default;
            g.InterpolationMode =System.Drawing.Drawing2D.InterpolationMode.Default;
        }
        // The pen is disposed even when m_Region is null, so callers must not use it after this
        // call.
        pen.Dispose();
        pen = null;
    }
    
    protected virtual void DrawUpperShine(Graphics g)
    {
        // A vertical gradient runs from the upper shine color at alpha 200 to white at alpha 100.
        // While pressed its height drops: Height 30 gives 15 rows normally and 10 when pressed.
        Color upColor = Color.FromArgb(200,m_upperShineColor);
        Color bottomColor = Color.FromArgb(100,Color.White);
        Rectangle rect = new Rectangle(this.ClientRectangle.Left,
        this.ClientRectangle.Top,this.Width-1,
        this.Height/2);
        if(IsMouseDown)
        rect = new Rectangle(this.ClientRectangle.Left,
        this.ClientRectangle.Top,this.Width-1,
        (this.Height-10)/2);
	using(LinearGradientBrush gradientBrush2 =new LinearGradientBrush(rect, upColor, bottomColor,LinearGradientMode.Vertical))
        {
            g.FillRectangle(gradientBrush2,rect);
        }
    }   
    
    protected virtual void DrawBottomShine(Graphics g)
    {
          // The lower half is split into left and right quarters; a 100x30 client gives
          // (0,15,50,15) and (50,15,50,15). Opposite diagonals blend from BackColor toward the
          // bottom shine color at the bottom middle.
          Rectangle rect2 = new Rectangle(this.ClientRectangle.Left,
          	this.ClientRectangle.Top+this.ClientRectangle.Height/2,
          	this.ClientRectangle.Width/2,this.ClientRectangle.Height/2);
          Rectangle rect3 = new Rectangle(this.ClientRectangle.Left+this.ClientRectangle.Width/2,
          	this.ClientRectangle.Top+this.ClientRectangle.Height/2,
          	this.ClientRectangle.Width/2,this.ClientRectangle.Height/2);
          Color upColor = BackColor;
          Color bottomColor =m_bottomShineColor; ;
          using(LinearGradientBrush gradientBrush =new LinearGradientBrush(rect2, upColor, bottomColor,LinearGradientMode.ForwardDiagonal))
   	      {
   	             g.FillRectangle(gradientBrush, rect2);
   	      }
          using(LinearGradientBrush gradientBrush2 =new LinearGradientBrush(rect3, upColor, bottomColor,LinearGradientMode.BackwardDiagonal))
          {
              g.FillRectangle(gradientBrush2, rect3);
          }      
    }

    //virtual function to devire
    //paint code
    protected  virtual void DrawDisable(Graphics g,Brush brush,Pen pen)
    {
        // Fills and outlines the shape with no shines, and disposes both the brush and the pen it
        // receives.
        g.FillPath(brush,m_Region);
        DrawBorder(g,pen);
        brush.Dispose();
        pen.Dispose();
        brush = null;
        pen = null;   
    }
    
    protected virtual void DrawString(Graphics g)
    {
        if(this.Text.Trim() =="")
            return;
        int stringx = 0;
        int stringy = 0;
        int width =0;
        int height = 0;
        // The clamped size bounds the layout box, and offsets fall back to 0 when the text is
        // larger than the control. With Width 100 and text 40 wide, MiddleCenter gives x 30,
        // MiddleRight 58 and MiddleLeft a fixed 2. All other alignments are centered.
        Size size = g.MeasureString(this.Text,this.Font).ToSize();
        width = size.Width > this.Width ? this.Width : size.Width ;  
        height = size.Height > this.Height ? this.Height : size.Height;
        switch(this.TextAlign)
        {
            case ContentAlignment.MiddleCenter:
                stringx = size.Width > this.Width ? 0 :  (this.Width - size.Width)/2;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2;
                break;
            case ContentAlignment.MiddleLeft:
                stringx = 2;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2;
                break;
            case ContentAlignment.MiddleRight:
                stringx = size.Width > this.Width ? 0 :  (this.Width - size.Width)-2;
                stringy = size.Height > this.Height ?  0 : (this.Height - size.Height)/2;
                break;
            default:
                stringx = size.Width > this.Width ? 0 :  (this.Width - size.Width)/2;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2;
                break;             
        }
        
        // Disabled buttons draw their text in gray whatever ForeColor is, and only the pen's brush
        // is used.
        Pen pen = new Pen(this.ForeColor);
        if(!this.Enabled)
        {
            pen.Dispose();
            pen = new Pen(Color.Gray);
        }
        
        g.DrawString(this.Text,this.Font,pen.Brush,new RectangleF(stringx,stringy,width+3f,height));
        pen.Dispose();
        pen = null;
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        // The pen and brush are created anew for each paint and disposed by the Draw methods or at
        // the end of OnPaint.
        Pen pen = new Pen(m_outBorderColor);
        Brush  brush =new SolidBrush(this.BackColor);
        
	 // The disabled path skips both shines and draws the border before the text.
	 if(!this.Enabled)
	 {
	     this.DrawDisable(pevent.Graphics,brush,pen);
	     DrawString(pevent.Graphics);
	     return;
	 }
	 
	    // The layers go base fill, shines, text, then border last, so the outline is never painted
	    // over.
	    pevent.Graphics.FillPath(brush,m_Region);
            this.DrawUpperShine(pevent.Graphics);
            if(IsMouseHover) 
                this.DrawBottomShine(pevent.Graphics);
            this.DrawString(pevent.Graphics);
            this.DrawBorder(pevent.Graphics,pen);
            brush.Dispose();
            
    }
  }
}
