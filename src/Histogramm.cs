/*
 * Shows a live histogram of the display window's image. When the window is shown, and then on each
 * timer tick while it is visible and not minimized, refreshHistogram takes a bitmap from the main
 * window's imaging control. computeHistogram then refills the shared counts table with red, green,
 * blue and brightness tallies, and the panel is invalidated so pnlHistogram_Paint redraws the
 * curves from that table. The hasData flag from the last refresh decides whether the paint draws
 * curves or a "no image" text. Closing stops the timer and clears the main window's reference to
 * this window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Histogram window: the distribution of the red, green and blue values (and the brightness) of
    /// the image in the display window, computed again twice a second so it follows the live image.
    /// </summary>
    public partial class Histogramm : Form
    {
        /// <summary>
        /// Supplies the imaging control the image is taken from; its hstWindow field is cleared on
        /// close if it still points at this window.
        /// </summary>
        private Form1 MainWnd;
        /// <summary>
        /// Four tables of 256 entries, indexed first by channel (0 red, 1 green, 2 blue, 3
        /// brightness) and then by value. They are allocated once and cleared and refilled on each
        /// successful refresh.
        /// </summary>
        internal readonly int[][] counts;
        /// <summary>
        /// Set only by a refresh that obtained a bitmap. A refresh that gets no bitmap leaves both
        /// this flag and the counts unchanged, so the previous curves stay on screen.
        /// </summary>
        private bool hasData;

        public Histogramm(Form1 mainWnd)
        {
            this.InitializeComponent();
            this.MainWnd = mainWnd;
            this.counts = new int[4][];
            for (int i = 0; i < 4; i++)
            {
                this.counts[i] = new int[256];
            }
            this.hasData = false;
        }

        private void Histogramm_Shown(object sender, EventArgs e)
        {
            // The first count runs at once, so the panel has data before the first tick.
            this.refreshHistogram();
            this.timerRefresh.Enabled = true;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Hidden or minimized windows skip the snap and the counting, since nothing would be
            // seen.
            if (this.Visible && this.WindowState != FormWindowState.Minimized)
            {
                this.refreshHistogram();
            }
        }

        private void Histogramm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timerRefresh.Enabled = false;
            // The reference is cleared only if it still points at this instance, so another
            // histogram window set in its place stays registered.
            if (this.MainWnd != null && this.MainWnd.hstWindow == this)
            {
                this.MainWnd.hstWindow = null;
            }
        }

        private void cbx_CheckedChanged(object sender, EventArgs e)
        {
            // A checkbox only changes what is drawn, so a repaint is enough and nothing is counted
            // again.
            this.pnlHistogram.Invalidate();
        }

        /// <summary>
        /// Takes the current image of the display window and counts its values.
        /// </summary>
        internal void refreshHistogram()
        {
            Bitmap bmp = null;
            try
            {
                bmp = this.currentImage();
            }
            catch (Exception)
            {
                // Any failure while fetching the image is treated as "no image".
                bmp = null;
            }
            if (bmp != null)
            {
                try
                {
                    // computeHistogram clears the tables first, so a failure midway leaves a
                    // partial table. Setting hasData to false then makes the paint show the "no
                    // image" text instead.
                    computeHistogram(bmp, this.counts);
                    this.hasData = true;
                }
                catch (Exception)
                {
                    this.hasData = false;
                }
                finally
                {
                    // Once a bitmap has been obtained, it is disposed here whether counting
                    // succeeded or not.
                    bmp.Dispose();
                }
            }
            this.pnlHistogram.Invalidate();
        }

        private Bitmap currentImage()
        {
            if (this.MainWnd == null || this.MainWnd.icImagingControl1 == null)
            {
                return null;
            }
            myImagingControl ic = this.MainWnd.icImagingControl1;
            if (!ic.DeviceValid)
            {
                return null;
            }
            // A snap is requested before reading the buffer only when live video runs without
            // continuous capture and without freeze frame. In every other case the active buffer
            // is read as it is.
            if (!ic.LiveCaptureContinuous && ic.LiveVideoRunning && !ic.FreezeFrameActive)
            {
                ic.MemorySnapImage();
            }
            TIS.Imaging.ImageBuffer buf = ic.ImageActiveBuffer;
            return buf == null ? null : buf.Bitmap;
        }

        /// <summary>
        /// Counts the red, green, blue and brightness values of a bitmap (every pixel of small
        /// images, evenly spaced pixels of large ones). counts[0..2] are R, G, B, counts[3] the
        /// brightness 0.299 R + 0.587 G + 0.114 B.
        /// </summary>
        internal static void computeHistogram(Bitmap bmp, int[][] counts)
        {
            for (int c = 0; c < 4; c++)
            {
                Array.Clear(counts[c], 0, 256);
            }
            int w = bmp.Width, h = bmp.Height;
            // An empty bitmap leaves every count at zero.
            if (w <= 0 || h <= 0)
            {
                return;
            }
            int step = 1;
            // Pixels are sampled every step-th column and row until at most about 400000 remain.
            // For example, a 2592 x 1944 image gives 559,872 at step 3 and 314,928 at step 4, so
            // step is 4. The long cast keeps the product from overflowing.
            while ((long)(w / step) * (h / step) > 400000)
            {
                step++;
            }
            Rectangle r = new Rectangle(0, 0, w, h);
            // Locking as 32bpp ARGB gives every pixel four bytes in B, G, R, A order, whatever the
            // source format, and the x * 4 offsets below rely on that.
            BitmapData bd = bmp.LockBits(r, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int stride = bd.Stride;
                byte[] line = new byte[Math.Abs(stride)];
                for (int y = 0; y < h; y += step)
                {
                    // Row y starts at Scan0 plus y * stride, and only one row at a time is copied
                    // into the reused buffer.
                    Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * stride), line, 0, line.Length);
                    for (int x = 0; x < w; x += step)
                    {
                        int o = x * 4;
                        int b = line[o], g = line[o + 1], rr = line[o + 2];
                        counts[0][rr]++;
                        counts[1][g]++;
                        counts[2][b]++;
                        // The integer weights sum to 1000, so the index stays in 0..255. For
                        // example, R 200, G 100, B 50 gives (59800 + 58700 + 5700) / 1000 = 124.
                        counts[3][(299 * rr + 587 * g + 114 * b) / 1000]++;
                    }
                }
            }
            finally
            {
                // Runs in finally, so the bitmap is unlocked even if counting throws.
                bmp.UnlockBits(bd);
            }
        }

        private void pnlHistogram_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = this.pnlHistogram.ClientRectangle;
            g.Clear(Color.Black);
            using (Pen grid = new Pen(Color.FromArgb(60, 60, 60)))
            {
                for (int i = 1; i < 4; i++)
                {
                    // The grid lines mark the quarters of the value range.
                    int x = area.Left + area.Width * i / 4;
                    g.DrawLine(grid, x, area.Top, x, area.Bottom);
                }
            }
            if (!this.hasData)
            {
                TextRenderer.DrawText(g, Form1.textDeEn("Kein Bild", "No image"), this.Font, area, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            // The order of the entries matches the channel index of counts and of cols.
            bool[] show = new bool[] { this.cbxRot.Checked, this.cbxGruen.Checked, this.cbxBlau.Checked, this.cbxHelligkeit.Checked };
            Color[] cols = new Color[] { Color.Red, Color.LimeGreen, Color.DodgerBlue, Color.White };
            // Starting at 1 keeps fy finite when every shown inner bin is zero or no channel is
            // checked.
            int max = 1;
            for (int c = 0; c < 4; c++)
            {
                if (!show[c])
                {
                    continue;
                }
                // The highest bar of the inner values sets the scale, so a clipped 0 or 255 does not
                // flatten the curve.
                for (int v = 1; v < 255; v++)
                {
                    max = Math.Max(max, this.counts[c][v]);
                }
            }
            // fx maps value 0 to the left edge and 255 to the last pixel column, and fy maps max
            // to just below the top.
            float fx = (area.Width - 1) / 255f;
            float fy = (area.Height - 2) / (float)max;
            for (int c = 0; c < 4; c++)
            {
                if (!show[c])
                {
                    continue;
                }
                PointF[] pts = new PointF[256];
                for (int v = 0; v < 256; v++)
                {
                    // Bins 0 and 255 are not part of the scale and can exceed max, so they are cut
                    // off at the top.
                    float val = Math.Min(this.counts[c][v], max);
                    pts[v] = new PointF(area.Left + v * fx, area.Bottom - 1 - val * fy);
                }
                using (Pen p = new Pen(cols[c], 1.5f))
                {
                    g.DrawLines(p, pts);
                }
            }
        }

        private void pnlHistogram_Resize(object sender, EventArgs e)
        {
            // The size enters fx and fy, so the curves must be redrawn.
            this.pnlHistogram.Invalidate();
        }
    }
}
