/*
 * Scope helpers for a Graphics object. Each constructor saves one setting and changes it, and
 * Dispose restores the saved value, so they wrap drawing in using blocks, and nested ones unwind
 * in reverse order.
 */
using System;
using System.Drawing;
using System.Runtime;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace seldafen.menurender
{
    public class UseAntiAlias : IDisposable
    {
        Graphics _g;
        SmoothingMode _old;

        public UseAntiAlias(Graphics g)
        {
            _g = g;
            _old = _g.SmoothingMode;
            _g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            _g.SmoothingMode = _old;
        }

    }

    public class UseClearTypeGridFit : IDisposable
    {
        Graphics _g;
        System.Drawing.Text.TextRenderingHint _old;

        public UseClearTypeGridFit(Graphics g)
        {
            _g = g;
            _old = _g.TextRenderingHint;
            _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }

        public void Dispose()
        {
            _g.TextRenderingHint = _old;
        }
    }

    public class UseClipping : IDisposable
    {
        private Graphics _g;
        private Region _old;

        public UseClipping(Graphics g, GraphicsPath path)
        {
            _g = g;
            // The current clip is saved and then narrowed to its intersection with the path, so
            // drawing lands only where both allow.
            _old = g.Clip;
            Region r = _old.Clone();
            r.Intersect(path);
            // The setter copies the region, so the clone is let go at once.
            _g.Clip = r;
            r.Dispose();
        }

        public UseClipping(Graphics g, Region region)
        {
            _g = g;
            _old = g.Clip;
            Region r = _old.Clone();
            r.Intersect(region);
            _g.Clip = r;
            r.Dispose();
        }

        public void Dispose()
        {
            // The saved clip is restored and then disposed, so an instance must be disposed only
            // once.
            _g.Clip = _old;
            _old.Dispose();
        }
    }
}
