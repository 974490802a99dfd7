using System;
using System.Drawing;
using System.Windows.Forms;
using seldafen;

namespace iShow_V2
{
    /// <summary>
    /// Shows a picture whole, scaled down to fit the screen.
    /// </summary>
    public class Preview : hstform
    {
        public PictureBox pictureBox1 = new PictureBox();

        public Preview(Image img)
        {
            Text = "预览 " + img.Width + " x " + img.Height;
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            double scale = Math.Min(1.0, Math.Min((screen.Width - 20) / (double)img.Width, (screen.Height - 50) / (double)img.Height));
            Size = new Size(Math.Max(200, (int)(img.Width * scale) + 8), Math.Max(150, (int)(img.Height * scale) + 38));
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // A copy: the thumbnail's picture is let go when the cache view is refreshed.
            pictureBox1.Image = new Bitmap(img);
            pictureBox1.SetBounds(4, 34, Width - 8, Height - 38);
            Controls.Add(pictureBox1);
        }
    }
}
