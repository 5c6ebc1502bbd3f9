// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. The simulated camera's live stream: a timer on the UI
// thread computes frames from a test scene, the camera properties act on the pixels, the frame
// filters transform them, ImageAvailable fires, and the control paints them with the overlay.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using TIS.Imaging.VCDHelpers;

namespace TIS.Imaging
{
	public partial class ICImagingControl
	{
		/// <summary>
		/// Frames come from a Windows Forms timer on the UI thread rather than from a camera
		/// driver, so the rate is capped. The interval is never below 66 ms, about 15 frames per
		/// second, whatever frame rate is set: at 30 frames per second, 1000 / 30 gives 33, and
		/// Math.Max raises it to 66. The real library instead delivers frames at the rate the
		/// device streams them.
		/// </summary>
		const int MinInterval = 66;          // at most about 15 computed frames per second
		const double Vignette = 0.25;        // light lost towards the corners: 2 * 0.25 = 50 %

		Timer timer;
		bool live;
		int frameCounter;
		readonly List<PinnedFrame> framePool = new List<PinnedFrame>();
		PinnedFrame lastFrame;
		ImageBuffer lastBuffer, snapBuffer;
		AviWriter avi;
		Bitmap paintBitmap;

		void InitLive()
		{
			timer = new Timer();
			timer.Tick += (s, e) => OnFrameTimer();
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public bool LiveVideoRunning => live;

		public void LiveStart()
		{
			if (device == null) throw new ICException("No device");
			if (live) return;
			DeviceFrameFilters.Negotiate(CurrentFrameType);
			live = true;
			UpdateTimerInterval();
			timer.Start();
		}

		public void LiveStop()
		{
			timer.Stop();
			live = false;
			StopAvi();
		}

		int TimerInterval => Math.Max(MinInterval, (int)(1000 / Math.Max(0.1f, frameRate)));

		void UpdateTimerInterval() { if (timer != null) timer.Interval = TimerInterval; }

		void StopAvi()
		{
			if (avi == null) return;
			AviWriter a = avi;
			avi = null;
			a.Dispose();
		}

		/// <summary>Grabs the current frame into the active buffer (computing one when not live).</summary>
		public void MemorySnapImage()
		{
			if (device == null) throw new ICException("No device");
			if (!live || lastFrame == null) ProduceFrame();
			snapBuffer = CurrentBuffer();
		}

		/// <summary>The last grabbed frame (LiveCaptureContinuous) or the last snapped one.</summary>
		public ImageBuffer ImageActiveBuffer
		{
			get
			{
				if (!LiveCaptureContinuous && snapBuffer != null) return snapBuffer;
				if (lastFrame == null)
				{
					if (device == null) throw new ICException("No device");
					ProduceFrame();
				}
				return CurrentBuffer();
			}
		}

		internal ImageBuffer CurrentBuffer()
		{
			if (lastFrame == null) return null;
			if (lastBuffer == null) lastBuffer = new ImageBuffer((byte[])lastFrame.Data.Clone(), lastFrame.FrameType);
			return lastBuffer;
		}

		void ClearFrames()
		{
			foreach (PinnedFrame p in framePool) p.Dispose();
			framePool.Clear();
			lastFrame = null;
			lastBuffer = snapBuffer = null;
			Invalidate();
		}

		void OnFrameTimer()
		{
			if (!live || device == null) return;
			// the interval counts from the end of a frame, so frames that take longer than the
			// interval (slow filters, a busy machine) still leave the UI thread time for its messages
			timer.Stop();
			try
			{
				if (!ProduceFrame()) return;
				if (avi != null) avi.Write(lastFrame.Data, lastFrame.FrameType);
				// children too: a transparent layer over the control shows the image through
				if (LiveDisplay && !LivePause) Invalidate(true);
				ImageAvailable?.Invoke(this, new ImageAvailableEventArgs(this, frameCounter));
			}
			finally
			{
				if (live) timer.Start();
			}
		}

		// ---- frame computation ----------------------------------------------------------------

		/// <summary>Computes the next frame into lastFrame; false when a filter dropped it.</summary>
		bool ProduceFrame()
		{
			FrameType type = CurrentFrameType;
			frameCounter++;
			FrameType negotiated = DeviceFrameFilters.currentType;
			if (negotiated == null || negotiated.Subtype != type.Subtype || negotiated.Width != type.Width || negotiated.Height != type.Height)
				DeviceFrameFilters.Negotiate(type);
			PinnedFrame result = TakeFrame(type, lastFrame, null);
			RenderScene(result);
			foreach (FrameFilter f in DeviceFrameFilters)
			{
				if (!f.accepted) continue;
				PinnedFrame dest = TakeFrame(type, lastFrame, result);
				dest.CopyFrom(result);
				bool ok;
				lock (f.impl.transferLock)
				{
					try { ok = f.impl.Transform(result, dest); }
					catch (Exception ex)
					{
						Console.Error.WriteLine("TIS.Imaging stand-in: frame filter " + f.Name + " failed: " + ex.Message);
						continue;
					}
				}
				if (!ok) return false;
				result = dest;
			}
			lastFrame = result;
			lastBuffer = null;
			return true;
		}

		/// <summary>A frame of the type from the pool (at most three), other than the ones in use.</summary>
		PinnedFrame TakeFrame(FrameType type, PinnedFrame inUse1, PinnedFrame inUse2)
		{
			for (int i = framePool.Count - 1; i >= 0; i--)
			{
				PinnedFrame p = framePool[i];
				if (p == inUse1 || p == inUse2) continue;
				if (p.FrameType.Subtype == type.Subtype && p.FrameType.Width == type.Width && p.FrameType.Height == type.Height) return p;
				p.Dispose();
				framePool.RemoveAt(i);
			}
			var n = new PinnedFrame(type);
			framePool.Add(n);
			return n;
		}

		/// <summary>Takes the format's area from the test scene (partial-scan offset, binning, flips),
		/// and applies exposure, gain, black level, white balance, gamma,
		/// hue and saturation; then runs the automations.</summary>
		unsafe void RenderScene(PinnedFrame frame)
		{
			FrameType t = frame.FrameType;
			int W = t.Width, H = t.Height, bin = format.Binning;
			// The pixels are not read from a sensor. They are drawn from a synthetic scene that is
			// built once per sensor size and then cached. Vignetting, moving discs, exposure,
			// gain, white balance, gamma, hue and saturation are all applied here in software to
			// that scene. Setting the environment variable TIS_IMAGING_EMPTY_FIELD to 1 replaces
			// the scene with one fixed colour; the real library has no such switch.
			TestScene scene = TestScene.For(device);
			int SW = scene.Width, SH = scene.Height;
			DeviceState s = state;

			int areaW = Math.Min(SW, W * bin), areaH = Math.Min(SH, H * bin);
			int ox, oy;
			if (s.IsOn(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanAutoCenter))
			{
				ox = (SW - areaW) / 2; oy = (SH - areaH) / 2;
			}
			else
			{
				ox = Math.Min(SW - areaW, (int)s.Get(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetX));
				oy = Math.Min(SH - areaH, (int)s.Get(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetY));
			}
			bool flipH = s.IsOn(VCDIDs.VCDID_FlipHorizontal, VCDIDs.VCDElement_Value);
			bool flipV = s.IsOn(VCDIDs.VCDID_FlipVertical, VCDIDs.VCDElement_Value);

			// the illumination falls off towards the sensor's corners (vignette: 50 % there), as
			// a microscope's often does; this is what deshading evens out
			int[] col = new int[W];
			int[] vigX = new int[W];
			for (int x = 0; x < W; x++)
			{
				int sx = Math.Min(SW - 1, ox + (flipH ? W - 1 - x : x) * bin);
				col[x] = sx * 3;
				double dx = (sx - SW / 2.0) / (SW / 2.0);
				vigX[x] = (int)(1024 * Vignette * dx * dx);
			}
			// TIS_IMAGING_EMPTY_FIELD=1: the slide is taken away, the camera sees the bare light
			bool emptyField = Environment.GetEnvironmentVariable("TIS_IMAGING_EMPTY_FIELD") == "1";
			byte[] bareLight = { 229, 211, 222 };

			// look-up tables: brightness of exposure and gain, white balance, gamma, black level
			double exposure = s.Get(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Value);
			double gainDb = s.Get(VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Value);
			double k = exposure * 30.0 * Math.Pow(10, gainDb / 20);
			double gamma = s.Get(VCDIDs.VCDID_Gamma, VCDIDs.VCDElement_Value);
			double black = s.Get(VCDIDs.VCDID_Brightness, VCDIDs.VCDElement_Value);
			byte[] lutR = Lut(k * s.Get(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed) / 64, gamma, black);
			byte[] lutG = Lut(k * s.Get(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceGreen) / 64, gamma, black);
			byte[] lutB = Lut(k * s.Get(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceBlue) / 64, gamma, black);

			// hue rotation about the grey axis and saturation around grey, as a fixed-point matrix
			double hue = s.Get(VCDIDs.VCDID_Hue, VCDIDs.VCDElement_Value) * Math.PI / 180;
			double sat = s.Get(VCDIDs.VCDID_Saturation, VCDIDs.VCDElement_Value) / 64;
			bool colourMatrix = hue != 0 || sat != 1;
			int[] m = new int[9];
			if (colourMatrix)
			{
				double c = Math.Cos(hue), sn = Math.Sin(hue), a = (1 - c) / 3, b = Math.Sqrt(1.0 / 3) * sn;
				double[] rot = { c + a, a - b, a + b, a + b, c + a, a - b, a - b, a + b, c + a };
				for (int i = 0; i < 9; i++) m[i] = (int)Math.Round(1024 * ((1 - sat) / 3 + sat * rot[i]));
			}

			int bpp = t.BytesPerPixel;
			MediaSubtypes st = t.Subtype;
			long sumR = 0, sumG = 0, sumB = 0, count = 0;
			fixed (byte* scene0 = scene.Pixels)
			fixed (int* colp = col)
			fixed (byte* lr = lutR, lg = lutG, lb = lutB)
			fixed (byte* bare = bareLight)
			fixed (int* vx = vigX)
			{
				byte* dst = frame.Ptr;
				for (int y = 0; y < H; y++)
				{
					int sy = oy + (flipV ? H - 1 - y : y) * bin;
					if (sy >= SH) sy = SH - 1;
					byte* srow = scene0 + (long)sy * SW * 3;
					byte* d = dst + (long)y * W * bpp;
					bool measure = (y & 15) == 0;
					double dy = (sy - SH / 2.0) / (SH / 2.0);
					int vRow = 1024 - (int)(1024 * Vignette * dy * dy);
					for (int x = 0; x < W; x++)
					{
						byte* p = emptyField ? bare : srow + colp[x];
						int v = vRow - vx[x];
						int B = lb[(p[0] * v) >> 10], G = lg[(p[1] * v) >> 10], R = lr[(p[2] * v) >> 10];
						if (colourMatrix)
						{
							int r2 = (m[0] * R + m[1] * G + m[2] * B) >> 10;
							int g2 = (m[3] * R + m[4] * G + m[5] * B) >> 10;
							int b2 = (m[6] * R + m[7] * G + m[8] * B) >> 10;
							R = r2 < 0 ? 0 : r2 > 255 ? 255 : r2;
							G = g2 < 0 ? 0 : g2 > 255 ? 255 : g2;
							B = b2 < 0 ? 0 : b2 > 255 ? 255 : b2;
						}
						if (measure && (x & 15) == 0) { sumR += R; sumG += G; sumB += B; count++; }
						switch (st)
						{
							case MediaSubtypes.RGB32: d[0] = (byte)B; d[1] = (byte)G; d[2] = (byte)R; d[3] = 255; d += 4; break;
							case MediaSubtypes.RGB24: d[0] = (byte)B; d[1] = (byte)G; d[2] = (byte)R; d += 3; break;
							case MediaSubtypes.Y16: d[0] = 0; d[1] = (byte)((R * 77 + G * 150 + B * 29) >> 8); d += 2; break;
							case MediaSubtypes.UYVY: d[0] = 128; d[1] = (byte)((R * 77 + G * 150 + B * 29) >> 8); d += 2; break;
							default: d[0] = (byte)((R * 77 + G * 150 + B * 29) >> 8); d += 1; break;
						}
					}
				}
			}
			if (count > 0) RunAutomations(s, sumR / (double)count, sumG / (double)count, sumB / (double)count);

			// a few small organisms swim through the specimen, so every frame differs
			int unit = Math.Max(4, Math.Min(SW, SH) / 40);
			for (int i = 0; i < (emptyField ? 0 : 4); i++)
			{
				double ph = frameCounter * 0.04 * (1 + i * 0.37);
				int cx = (int)(SW * (0.5 + 0.4 * Math.Sin(ph + i * 1.7)));
				int cy = (int)(SH * (0.5 + 0.4 * Math.Cos(ph * 0.8 + i * 2.3)));
				int fx = (cx - ox) / bin, fy = (cy - oy) / bin;
				if (flipH) fx = W - 1 - fx;
				if (flipV) fy = H - 1 - fy;
				int r = unit * (2 + i % 2) / 2 / bin;
				Disc(frame, fx, fy, r + Math.Max(1, r / 5), lutR[20], lutG[70], lutB[40], colourMatrix ? m : null);
				Disc(frame, fx, fy, r, lutR[70], lutG[170], lutB[90], colourMatrix ? m : null);
			}
		}

		/// <summary>Fills a disc of the frame with one colour (in the frame's layout).</summary>
		static unsafe void Disc(PinnedFrame frame, int cx, int cy, int r, int R, int G, int B, int[] m)
		{
			if (m != null)
			{
				int r2 = (m[0] * R + m[1] * G + m[2] * B) >> 10, g2 = (m[3] * R + m[4] * G + m[5] * B) >> 10, b2 = (m[6] * R + m[7] * G + m[8] * B) >> 10;
				R = Math.Max(0, Math.Min(255, r2)); G = Math.Max(0, Math.Min(255, g2)); B = Math.Max(0, Math.Min(255, b2));
			}
			FrameType t = frame.FrameType;
			int bpp = t.BytesPerPixel;
			byte grey = (byte)((R * 77 + G * 150 + B * 29) >> 8);
			for (int y = Math.Max(0, cy - r); y <= Math.Min(t.Height - 1, cy + r); y++)
				for (int x = Math.Max(0, cx - r); x <= Math.Min(t.Width - 1, cx + r); x++)
				{
					if ((x - cx) * (x - cx) + (y - cy) * (y - cy) > r * r) continue;
					byte* d = frame.Ptr + ((long)y * t.Width + x) * bpp;
					switch (t.Subtype)
					{
						case MediaSubtypes.RGB32:
						case MediaSubtypes.RGB24: d[0] = (byte)B; d[1] = (byte)G; d[2] = (byte)R; break;
						case MediaSubtypes.Y16:
						case MediaSubtypes.UYVY: d[1] = grey; break;
						default: d[0] = grey; break;
					}
				}
		}

		static byte[] Lut(double factor, double gamma, double black)
		{
			var lut = new byte[256];
			for (int v = 0; v < 256; v++)
			{
				double x = Math.Min(1.0, v * factor / 255);
				double y = 255 * Math.Pow(x, gamma) + black;
				lut[v] = (byte)Math.Max(0, Math.Min(255, Math.Round(y)));
			}
			return lut;
		}

		/// <summary>Auto exposure/gain lead the mean grey to the auto reference; auto white balance
		/// makes red and blue match green. One-push runs them for a few frames.</summary>
		static void RunAutomations(DeviceState s, double meanR, double meanG, double meanB)
		{
			bool autoExp = s.IsOn(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Auto) || s.OnePushExposureFrames > 0;
			if (autoExp)
			{
				if (s.OnePushExposureFrames > 0) s.OnePushExposureFrames--;
				double mean = Math.Max(1, (meanR * 77 + meanG * 150 + meanB * 29) / 256);
				double target = s.Get(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoReference);
				double f = Math.Max(0.5, Math.Min(2.0, Math.Pow(Math.Max(1, target) / mean, 0.8)));
				CameraProperty exp = s[VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Value];
				double maxExp = Math.Min(exp.Max, s.Get(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoMaxValue));
				exp.Set(Math.Min(maxExp, exp.Value * f));
				if (s.IsOn(VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Auto))
				{
					CameraProperty gain = s[VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Value];
					if (exp.Value >= maxExp && f > 1) gain.Set(gain.Value + 20 * Math.Log10(f));
					else if (f < 1 && gain.Value > gain.Min) gain.Set(gain.Value + 20 * Math.Log10(f));
				}
			}
			bool autoWb = s.IsOn(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto) || s.OnePushWhiteBalanceFrames > 0;
			if (autoWb)
			{
				if (s.OnePushWhiteBalanceFrames > 0) s.OnePushWhiteBalanceFrames--;
				CameraProperty r = s[VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed];
				CameraProperty b = s[VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceBlue];
				r.Set(Math.Max(1, r.Value) * Math.Sqrt(Math.Max(1, meanG) / Math.Max(1, meanR)));
				b.Set(Math.Max(1, b.Value) * Math.Sqrt(Math.Max(1, meanG) / Math.Max(1, meanB)));
			}
		}

		// ---- painting -------------------------------------------------------------------------

		Rectangle DisplayRect => new Rectangle(LiveDisplayPosition, LiveDisplaySize);

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (lastFrame == null || !LiveDisplay) { base.OnPaintBackground(e); return; }
			using (var region = new Region(e.ClipRectangle))
			{
				region.Exclude(DisplayRect);
				using (var brush = new SolidBrush(BackColor)) e.Graphics.FillRegion(brush, region);
			}
		}

		/// <summary>Paints the visible part of the last frame, scaled to the live display size, with the
		/// overlay on top (its drop-out colour transparent).</summary>
		protected override unsafe void OnPaint(PaintEventArgs e)
		{
			PinnedFrame f = lastFrame;
			if (f != null && LiveDisplay)
			{
				Rectangle dest = DisplayRect;
				Rectangle vis = Rectangle.Intersect(Rectangle.Intersect(e.ClipRectangle, dest), VisibleArea());
				if (vis.Width > 0 && vis.Height > 0 && dest.Width > 0 && dest.Height > 0)
				{
					if (paintBitmap == null || paintBitmap.Width != vis.Width || paintBitmap.Height != vis.Height)
					{
						paintBitmap?.Dispose();
						paintBitmap = new Bitmap(vis.Width, vis.Height, PixelFormat.Format32bppRgb);
					}
					FrameType t = f.FrameType;
					int W = t.Width, H = t.Height, bpp = t.BytesPerPixel;
					OverlayBitmap ov = OverlayBitmap;
					bool useOverlay = ov.Enable && ov.hasContent && ov.Width == W && ov.Height == H;
					int drop = ov.DropOutRgb;
					int[] srcX = new int[vis.Width];
					for (int i = 0; i < vis.Width; i++)
						srcX[i] = Math.Min(W - 1, (int)((long)(vis.X + i - dest.X) * W / dest.Width));
					BitmapData bd = paintBitmap.LockBits(new Rectangle(0, 0, vis.Width, vis.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
					try
					{
						fixed (int* ovp = ov.pixels)
						{
							byte* src0 = f.Ptr;
							for (int j = 0; j < vis.Height; j++)
							{
								int sy = Math.Min(H - 1, (int)((long)(vis.Y + j - dest.Y) * H / dest.Height));
								byte* srow = src0 + (long)sy * W * bpp;
								int* orow = ovp + (long)sy * W;
								int* d = (int*)((byte*)bd.Scan0 + (long)j * bd.Stride);
								for (int i = 0; i < vis.Width; i++)
								{
									int sx = srcX[i];
									int px;
									if (bpp >= 3 && (t.Subtype == MediaSubtypes.RGB32 || t.Subtype == MediaSubtypes.RGB24))
									{
										byte* p = srow + sx * bpp;
										px = p[0] | (p[1] << 8) | (p[2] << 16);
									}
									else
									{
										int g = ImageBuffer.Grey(srow, sx, t.Subtype);
										px = g | (g << 8) | (g << 16);
									}
									if (useOverlay)
									{
										int o = orow[sx];
										if ((o & 0xFFFFFF) != drop && (o >> 24) != 0) px = o;
									}
									d[i] = px | unchecked((int)0xFF000000);
								}
							}
						}
					}
					finally { paintBitmap.UnlockBits(bd); }
					e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
					e.Graphics.DrawImageUnscaled(paintBitmap, vis.X, vis.Y);
				}
			}
			base.OnPaint(e);
		}

		/// <summary>The part of the control that its parents do not clip away.</summary>
		Rectangle VisibleArea()
		{
			Rectangle r = ClientRectangle;
			try
			{
				for (Control c = this; c.Parent != null; c = c.Parent)
					r.Intersect(RectangleToClient(c.Parent.RectangleToScreen(c.Parent.ClientRectangle)));
			}
			catch (Exception) { r = ClientRectangle; }
			return r;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				LiveStop();
				timer.Dispose();
				paintBitmap?.Dispose();
			}
			foreach (PinnedFrame p in framePool) p.Dispose();
			framePool.Clear();
			base.Dispose(disposing);
		}
	}

	/// <summary>The specimen the simulated camera looks at: a stained-tissue-like scene with a
	/// counting grid, one per sensor size.</summary>
	internal sealed class TestScene
	{
		static readonly Dictionary<string, TestScene> scenes = new Dictionary<string, TestScene>();
		internal readonly int Width, Height;
		internal readonly byte[] Pixels;   // BGR, rows top to bottom

		internal static TestScene For(Device d)
		{
			string key = d.SensorWidth + "x" + d.SensorHeight;
			if (!scenes.TryGetValue(key, out TestScene s)) scenes[key] = s = new TestScene(d.SensorWidth, d.SensorHeight);
			return s;
		}

		unsafe TestScene(int w, int h)
		{
			Width = w; Height = h;
			Pixels = new byte[(long)w * h * 3];
			using (var bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					using (var bg = new LinearGradientBrush(new Rectangle(0, 0, w, h), Color.FromArgb(236, 214, 222), Color.FromArgb(196, 208, 236), 35f))
						g.FillRectangle(bg, 0, 0, w, h);
					var rnd = new Random(4711);
					int unit = Math.Max(8, Math.Min(w, h) / 40);
					for (int i = 0; i < 140; i++)
					{
						int cx = rnd.Next(w), cy = rnd.Next(h);
						int rx = unit * (1 + rnd.Next(3)), ry = unit * (1 + rnd.Next(3));
						Color cell = Color.FromArgb(120 + rnd.Next(90), 60 + rnd.Next(60), 120 + rnd.Next(80));
						using (var b = new SolidBrush(cell)) g.FillEllipse(b, cx - rx, cy - ry, 2 * rx, 2 * ry);
						using (var p = new Pen(Color.FromArgb(90, 30, 90), Math.Max(1, unit / 6))) g.DrawEllipse(p, cx - rx, cy - ry, 2 * rx, 2 * ry);
						using (var n = new SolidBrush(Color.FromArgb(50 + rnd.Next(40), 20, 90 + rnd.Next(60))))
							g.FillEllipse(n, cx - rx / 3, cy - ry / 3, 2 * (rx / 3) + 1, 2 * (ry / 3) + 1);
					}
					int step = Math.Max(16, w / 12);
					using (var grid = new Pen(Color.FromArgb(70, 70, 70), Math.Max(1, unit / 8)))
					{
						for (int x = step / 2; x < w; x += step) g.DrawLine(grid, x, 0, x, h);
						for (int y = step / 2; y < h; y += step) g.DrawLine(grid, 0, y, w, y);
					}
					using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, unit), FontStyle.Bold, GraphicsUnit.Pixel))
						g.DrawString("stand-in camera " + w + "x" + h, font, Brushes.DarkSlateGray, step / 2 + 4, step / 2 + 4);
				}
				BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				try
				{
					fixed (byte* dst = Pixels)
						for (int y = 0; y < h; y++)
							Buffer.MemoryCopy((byte*)bd.Scan0 + (long)y * bd.Stride, dst + (long)y * w * 3, (long)w * 3, (long)w * 3);
				}
				finally { bmp.UnlockBits(bd); }
			}
		}
	}
}
