/*
 * Tests for the seldafen controls. They call the controls' protected mouse handlers through
 * reflection, check hstform's drawn maximise and close buttons, dragging, resizing and size rules,
 * and read single pixels from hstbutton, hstcheckbox and hstprogressbar drawn to bitmaps. The last
 * test checks that the render scopes restore a Graphics object's state. Parallel test runs are
 * turned off for the assembly, because all tests share one UI thread, one screen and Ui's static
 * state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using seldafen;
using seldafen.menurender;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Jobs 15 to 19: the seldafen controls on a real window under Xvfb.
    public class ControlsTests
    {
        static void Call(Control c, string name, EventArgs e)
        {
            // Looks up the non-public overload whose one parameter is the exact runtime type of e,
            // so MouseEventArgs picks OnMouseMove(MouseEventArgs).
            c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Pumps the window's messages until the condition holds, for at most five seconds.
        public static bool Until(Func<bool> condition, int seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Pumps messages every 20 ms and checks once more after the time is up, so a state
            // reached at the last moment still counts.
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// A single left click at a client point, with no wheel movement.
        /// </summary>
        static MouseEventArgs Left(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }

        /// <summary>
        /// Refresh followed by DoEvents makes sure the window has painted once before the test uses
        /// it.
        /// </summary>
        static hstform ShownForm()
        {
            hstform f = new hstform();
            f.Text = "hstform";
            f.Size = new Size(300, 200);
            f.Show();
            f.Refresh();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void CommandButtonsAfterFirstPaintMaximizeAndClose()
        {
            hstform f = ShownForm();
            // Max button face: Width - (38 + 32 + 1 + 10) to 32 further, rows 1 to 17.
            Point max = new Point(f.Width - 81 + 10, 8);
            // The pointer moves onto the button before the release, as a user's would.
            Call(f, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, max.X, max.Y, 0));
            Call(f, "OnMouseUp", Left(max.X, max.Y));
            // Mono reads WindowState back as Normal; the window manager's new size shows the state.
            Assert.True(Until(() => f.Width == Screen.PrimaryScreen.Bounds.Width));
            // Uses the maximised width, so for a screen W wide the point is at W - 38.
            Point close = new Point(f.Width - 48 + 10, 8);
            Call(f, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, close.X, close.Y, 0));
            Call(f, "OnMouseUp", Left(close.X, close.Y));
            // Closing a window shown without ShowDialog disposes it at once.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void TitleBarDragMovesTheForm()
        {
            hstform f = ShownForm();
            f.Location = new Point(100, 100);
            Application.DoEvents();
            // With the form at (100,100), the press at client (60,10) matches the screen cursor at
            // (160,110).
            Cursor.Position = new Point(160, 110);
            Call(f, "OnMouseDown", Left(60, 10));
            Cursor.Position = new Point(200, 150);
            Call(f, "OnMouseMove", Left(60, 10));
            // The cursor moved by (40,40) while the event point stayed at (60,10), so the move
            // follows the screen cursor: 100 + 40 gives (140,140).
            Assert.Equal(new Point(140, 140), f.Location);
            f.Close();
        }

        [Fact]
        public void DragResizesAndSizeRulesKeepRegionAndTitleHeight()
        {
            hstform f = ShownForm();
            f.Size = new Size(320, 240);
            Graphics g = f.CreateGraphics();
            Assert.Equal(320f, f.Region.GetBounds(g).Width);
            f.Size = new Size(90, 240);
            // A width of 90 leaves the region 320 wide.
            Assert.Equal(320f, f.Region.GetBounds(g).Width);
            g.Dispose();
            f.Size = new Size(320, 240);
            Call(f, "OnMouseDown", Left(150, 150));
            Call(f, "OnMouseMove", Left(190, 170));
            // Resizing counts from the press point: moving from (150,150) to (190,170) adds
            // (40,20) to 320 by 240.
            Assert.Equal(new Size(360, 260), f.Size);
            Call(f, "OnMouseMove", Left(100, 170));
            // Still measured from the press at x 150: moving to x 100 takes 50 from 320, while the
            // height keeps its +20.
            Assert.Equal(new Size(270, 260), f.Size);
            Call(f, "OnMouseUp", Left(100, 170));
            f.TitleHeight = 16;
            // 16 reads back as 30, while 17 is kept as set.
            Assert.Equal(30, f.TitleHeight);
            f.TitleHeight = 17;
            Assert.Equal(17, f.TitleHeight);
            f.Close();
        }

        static Bitmap Paint(Control c)
        {
            // Draws the control off screen at its own size; these controls are never shown.
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        [Fact]
        public void ButtonPaintsShineHoverAndDisabled()
        {
            hstbutton b = new hstbutton();
            b.Size = new Size(100, 30);
            b.BackColor = Color.Blue;
            int blue = Color.Blue.ToArgb();
            // The upper band carries a shine that differs from BackColor, while the lower area at
            // (10,25) stays plain blue until the pointer enters.
            Assert.NotEqual(blue, Paint(b).GetPixel(50, 4).ToArgb());
            Assert.Equal(blue, Paint(b).GetPixel(10, 25).ToArgb());
            Call(b, "OnMouseEnter", EventArgs.Empty);
            Assert.NotEqual(blue, Paint(b).GetPixel(10, 25).ToArgb());
            b.Enabled = false;
            // Disabled, the shine at the top is gone and the pixel is plain blue.
            Assert.Equal(blue, Paint(b).GetPixel(50, 4).ToArgb());
        }

        [Fact]
        public void CheckBoxShowsMarkOnlyWhenChecked()
        {
            hstcheckbox c = new hstcheckbox();
            c.Size = new Size(100, 20);
            Assert.Equal(Color.YellowGreen.ToArgb(), Paint(c).GetPixel(8, 13).ToArgb());
            c.Checked = true;
            Assert.Equal(Color.DarkGreen.ToArgb(), Paint(c).GetPixel(8, 13).ToArgb());
            Call(c, "OnMouseDown", Left(8, 13));
            // A mouse press over the mark changes its colour from the checked colour.
            Assert.NotEqual(Color.DarkGreen.ToArgb(), Paint(c).GetPixel(8, 13).ToArgb());
        }

        [Fact]
        public void ProgressBarFillsItsValue()
        {
            hstprogressbar p = new hstprogressbar();
            p.Size = new Size(101, 20);
            p.BackColor = Color.White;
            p.ValueColor = Color.Red;
            p.Value = 150;
            // Values above 100 are clamped to 100.
            Assert.Equal(100, p.Value);
            p.Value = 50;
            Bitmap b = Paint(p);
            // At 101 pixels wide, a value of 50 fills about up to x 50, so x 25 is filled and x 75
            // is not.
            Assert.Equal(Color.Red.ToArgb(), b.GetPixel(25, 15).ToArgb());
            Assert.Equal(Color.White.ToArgb(), b.GetPixel(75, 15).ToArgb());
        }

        [Fact]
        public void RenderScopesRestoreGraphicsStateEvenWhenDrawingThrows()
        {
            Graphics g = Graphics.FromImage(new Bitmap(50, 50));
            g.SmoothingMode = SmoothingMode.None;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
            g.SetClip(new Rectangle(0, 0, 40, 40));
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new Rectangle(10, 10, 10, 10));
            Assert.Throws<InvalidOperationException>((Action)(() =>
            {
                // The scopes nest, so when the exception leaves the block they are disposed in
                // reverse order, each restoring what it changed.
                using (new UseAntiAlias(g))
                using (new UseClearTypeGridFit(g))
                using (new UseClipping(g, path))
                {
                    Assert.Equal(SmoothingMode.AntiAlias, g.SmoothingMode);
                    // The clip is now the path's 10-by-10 square instead of the outer 40 by 40.
                    Assert.Equal(new RectangleF(10, 10, 10, 10), g.ClipBounds);
                    throw new InvalidOperationException();
                }
            }));
            // After the throw, smoothing, text hint and clip are all back to the values set before
            // the scopes.
            Assert.Equal(SmoothingMode.None, g.SmoothingMode);
            Assert.Equal(System.Drawing.Text.TextRenderingHint.SingleBitPerPixel, g.TextRenderingHint);
            Assert.Equal(new RectangleF(0, 0, 40, 40), g.ClipBounds);
        }
    }
}
