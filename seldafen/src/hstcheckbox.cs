/*
 * Draws a check box entirely in its own OnPaint. The client area is filled with BackColor, a
 * square box of side Height-4 is drawn at (2,2), and the text is placed to its right. DrawBox
 * layers a base fill, a lower shine while hovered or focused, an inner square when checked, a
 * top-half shine, a pressed gradient and the outline. The mouse and focus overrides only set two
 * flags and invalidate. Colors and the check inset are properties read at paint time.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using seldafen.menurender;

namespace seldafen
{
  public class hstcheckbox : CheckBox
  {
    private IContainer components;

    /// <summary>
    /// True while the pointer is over the control or it has focus; it enables the lower shine
    /// inside the box.
    /// </summary>
    private bool m_IsMouseInButton;
    /// <summary>
    /// True between mouse down and mouse up; it overlays the pressed gradient on the box.
    /// </summary>
    private bool m_IsMouseDown;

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
    /// <summary>
    /// Inset in pixels of the checked square from each side of the box.
    /// </summary>
    private int m_checkedRadiusPadding = 3;
    private Color m_chBackColor = Color.YellowGreen; 
    private Color m_chUpperShineColor = Color.FromArgb(100,Color.White);
    private Color	m_chBottomShineColor = Color.FromArgb(200,Color.White);
    private Color m_MouseDownColor = Color.White;
    private Color	m_chBoxBorderColor = Color.DarkGreen;
    private Color m_CheckedColor = Color.DarkGreen;

    public hstcheckbox()
    {
      InitializeComponent();
      // These styles send all drawing, background included, through OnPaint and buffer it
      // off-screen.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer ,true);
    }

    public Color CheckedColor
    {
      get
      {
        return m_CheckedColor;
      }
      set
      {
        m_CheckedColor = value;
      }
    }
    public Color CheckBoxBorderColor
    {
      get
      {
        return m_chBoxBorderColor;
      }
      set
      {
        m_chBoxBorderColor = value;
      }
    }
    public Color MouseDownColor
    {
      get
      {
        return m_MouseDownColor;
      }
      set
      {
        m_MouseDownColor = value;
      }
    }
    public Color CHeckBoxBottomShineColor
    {
      get
      {
        return m_chBottomShineColor;
      }
      set
      {
        m_chBottomShineColor = value;
      }
    }
    public Color CheckBoxUpperShineColor
    {
      get
      {
        return m_chUpperShineColor;
      }
      set
      {
        m_chUpperShineColor = value;
      }
    }
    public Color CheckBoxBackColor
    {
      get
      {
        return m_chBackColor;
      }
      set
      {
        m_chBackColor = value;
      }
    }
    public int CheckedRadiusPadding
    {
      get
      {
          return m_checkedRadiusPadding;
      }
      set
      {
          m_checkedRadiusPadding = value;
      }
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        // The null brush and pen are passed by value, so DrawBack and DrawBox create and dispose
        // their own, and these locals stay null.
        Brush brush = null;
        Pen pen = null;
        DrawBack(pevent.Graphics, brush);
        DrawBox(pevent.Graphics,pen,brush);
        DrawString(pevent.Graphics);
    }
    
    
    protected virtual void DrawString(Graphics g)
    {
        if(this.Text.Trim() =="")
            return;
        int stringx = 0;
        int stringy = 0;
        int width =0;
        int height = 0;
        Size size = g.MeasureString(this.Text,this.Font).ToSize();
        // The text sits beside the box, so its width is clamped to Width - (Height - 7); with
        // Width 100 and Height 20, text wider than 87 is cut to 87.
        width = size.Width > this.Width-(this.Height-7 ) ? this.Width-(this.Height-7) : size.Width ;  
        height = size.Height > this.Height ? this.Height : size.Height;
        switch(this.TextAlign)
        {
            case ContentAlignment.MiddleCenter:
                // Height is subtracted from the centered x. Width 100, Height 20 and text 40 wide
                // give 30 - 20 = 10, and text wider than Width - Height starts at 0. Every
                // alignment except MiddleLeft uses this formula. Vertical offsets sit one pixel
                // below center.
                stringx = size.Width > this.Width - this.Height ? 0 :  (this.Width - size.Width)/2-this.Height;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2+1;
                break;
            case ContentAlignment.MiddleLeft:
                // MiddleLeft starts the text one control height in from the left edge.
                stringx = this.Height;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2+1;
                break;
            case ContentAlignment.MiddleRight:
                stringx = size.Width > this.Width - this.Height ? 0 :  (this.Width - size.Width)/2-this.Height;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2+1;
                break;
            default:
                stringx = size.Width > this.Width - this.Height ? 0 :  (this.Width - size.Width)/2-this.Height;
                stringy = size.Height > this.Height ? 0 : (this.Height - size.Height)/2+1;
                break;             
        }
        
        // Disabled check boxes draw their text in gray regardless of ForeColor.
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
    
    
    protected virtual void DrawBox(Graphics g,Pen pen,Brush brush)
    {
        brush = new SolidBrush(m_chBackColor);
        pen = new Pen(m_chBoxBorderColor);
        Color upColor = Color.Red;
        Color bottomColor = Color.Red;
        // The box is a square of side ClientRectangle.Height - 4 at (2,2), 16 pixels for Height
        // 20, and every later layer uses this square.
        g.FillRectangle(brush,new Rectangle(2,2,this.ClientRectangle.Height-4, this.ClientRectangle.Height - 4));
    	  Rectangle rect,rect2;
    	  // While hovered or focused, the lower half of the box gets two squares of half its side,
    	  // (2,10,8,8) and (10,10,8,8) for Height 20. They blend from the box color toward the
    	  // bottom shine color at the bottom middle.
    	  if(m_IsMouseInButton)
    	  {
		      upColor = m_chBackColor;
		      bottomColor = m_chBottomShineColor;

		      rect = new Rectangle(this.ClientRectangle.Left+2,
		      	this.ClientRectangle.Top+2 + (this.ClientRectangle.Height-4)/2,
		      	(this.ClientRectangle.Height-4)/2,(this.ClientRectangle.Height-4)/2);
		      rect2 = new Rectangle(this.ClientRectangle.Left+2 + (this.ClientRectangle.Height-4)/2,
		      	this.ClientRectangle.Top+2 + (this.ClientRectangle.Height-4)/2,
		      	(this.ClientRectangle.Height-4)/2,(this.ClientRectangle.Height-4)/2);
		      using(LinearGradientBrush gradientBrush =new LinearGradientBrush(rect, upColor, bottomColor,LinearGradientMode.ForwardDiagonal))
		   	  { g.FillRectangle(gradientBrush, rect); }
		      using(LinearGradientBrush gradientBrush = new LinearGradientBrush(rect2, upColor, bottomColor,LinearGradientMode.BackwardDiagonal))
		      { g.FillRectangle(gradientBrush, rect2); }
    	  }
    	
      
      if(this.CheckState == CheckState.Checked)
      {
          // With Height 20 and padding 3 the checked square is (5,5,11,11). Only Checked fills it,
          // so Indeterminate looks the same as unchecked.
          Rectangle  rectangle = new Rectangle(2 + m_checkedRadiusPadding,2 +m_checkedRadiusPadding ,this.ClientRectangle.Height - 4- m_checkedRadiusPadding * 2 + 1,this.ClientRectangle.Height -4- m_checkedRadiusPadding* 2 + 1);
          // The base brush is replaced by one in the check color, and the Dispose at the end of
          // the method releases the replacement.
          brush.Dispose();
          brush = new SolidBrush(m_CheckedColor);
          g.FillRectangle(brush,rectangle);
      }  
      
      // The top half of the box fades from the upper shine color to the same color at alpha 10,
      // drawn over the check fill.
      upColor  = m_chUpperShineColor;
      bottomColor = Color.FromArgb(10,m_chUpperShineColor);
		  using(LinearGradientBrush gradientBrush2 =new LinearGradientBrush(new Rectangle(2,2,this.ClientRectangle.Height - 4,(this.ClientRectangle.Height - 4)/2), upColor, bottomColor,LinearGradientMode.Vertical))
      {
          g.FillRectangle(gradientBrush2, new Rectangle(2,2,this.ClientRectangle.Height-4,(this.ClientRectangle.Height-4)/2));
      }
      
      // While pressed, a diagonal gradient from the box color to MouseDownColor covers the whole
      // box. With opaque colors, as the defaults are, it hides the check fill and shine beneath.
      if(m_IsMouseDown)
      {
          Rectangle mouseDownRect = new Rectangle(2,2,this.ClientRectangle.Height - 4,this.ClientRectangle.Height - 4);
      		using(LinearGradientBrush gradientBrush2 =new LinearGradientBrush(mouseDownRect, m_chBackColor, m_MouseDownColor,LinearGradientMode.ForwardDiagonal))
         	{
                g.FillRectangle(gradientBrush2, mouseDownRect);
            }
      }
      
      //draw rect
      g.DrawRectangle(pen,new Rectangle(2,2,this.ClientRectangle.Height-4,this.ClientRectangle.Height-4));
      brush.Dispose();
      pen.Dispose();
      brush = null;
      pen = null;
    }

    protected virtual void DrawBack(Graphics g,Brush brush)
    {
        // The styles route all painting through OnPaint, so this full-area fill is what clears the
        // previous frame.
        brush = new SolidBrush(this.BackColor);
        g.FillRectangle(brush,this.ClientRectangle);
    	  brush.Dispose();
        brush = null;
    }
    
    

    protected override void OnMouseEnter(EventArgs eventargs)
    {
        m_IsMouseInButton  = true;
        this.Invalidate();
        base.OnMouseEnter (eventargs);
    }
    protected override void OnMouseLeave(EventArgs eventargs)
    {
        m_IsMouseInButton = false;
        this.Invalidate();
        base.OnMouseLeave (eventargs);
    }
    protected override void OnGotFocus(EventArgs e)
    {
        // Focus reuses the hover flag, so a focused box shows the lower shine even when the
        // pointer is elsewhere.
        m_IsMouseInButton = true;
        this.Invalidate();
        base.OnGotFocus (e);
    }
    protected override void OnLostFocus(EventArgs e)
    {
        m_IsMouseInButton = false;
        this.Invalidate();
        base.OnLostFocus (e);
    }
    protected override void OnMouseDown(MouseEventArgs mevent)
    {
        m_IsMouseDown = true;
        this.Invalidate();
        base.OnMouseDown (mevent);
    }
    protected override void OnMouseUp(MouseEventArgs mevent)
    {
        m_IsMouseDown = false;
        this.Invalidate();
        base.OnMouseUp (mevent);
    }

  }
}
