// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. One grabbed frame with its bitmap and file savers.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TIS.Imaging
{
	/// <summary>A grabbed frame (its own copy of the pixels).</summary>
	public class ImageBuffer
	{
		readonly byte[] data;

		internal ImageBuffer(byte[] data, FrameType type)
		{
			this.data = data;
			FrameType = type;
		}

		public FrameType FrameType { get; }
		public int PixelPerLine => FrameType.Width;
		public int Lines => FrameType.Height;

		/// <summary>The frame as a new bitmap on each access, which the caller may dispose (32 bpp for
		/// RGB32 frames, 24 bpp otherwise; grey formats as grey RGB).</summary>
		public Bitmap Bitmap => ToBitmap(data, FrameType);

		public void SaveAsBitmap(string fileName) => Save(fileName, ImageFormat.Bmp, null);

		public void SaveAsJpeg(string fileName, int quality)
		{
			ImageCodecInfo jpeg = null;
			foreach (ImageCodecInfo c in ImageCodecInfo.GetImageEncoders())
				if (c.FormatID == ImageFormat.Jpeg.Guid) jpeg = c;
			var ep = new EncoderParameters(1);
			ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
			Save(fileName, ImageFormat.Jpeg, jpeg == null ? null : Tuple.Create(jpeg, ep));
		}

		void Save(string fileName, ImageFormat format, Tuple<ImageCodecInfo, EncoderParameters> jpeg)
		{
			try
			{
				using (var fs = new FileStream(LocalPath(fileName), FileMode.Create, FileAccess.Write))
				{
					// written as 24 bpp RGB
					using (Bitmap bmp = ToBitmap(data, new FrameType(FrameType.Subtype == MediaSubtypes.RGB32 ? MediaSubtypes.RGB24 : FrameType.Subtype, FrameType.Width, FrameType.Height), FrameType))
					{
						if (jpeg != null) bmp.Save(fs, jpeg.Item1, jpeg.Item2);
						else bmp.Save(fs, format);
					}
				}
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				throw new ICException("Cannot write " + fileName + ": " + ex.Message);
			}
		}

		/// <summary>Backslash paths of the program work on this system too.</summary>
		internal static string LocalPath(string path)
		{
			if (Path.DirectorySeparatorChar == '/' && path != null) return path.Replace('\\', '/');
			return path;
		}

		internal static Bitmap ToBitmap(byte[] data, FrameType t) => ToBitmap(data, t, t);

		/// <summary>A bitmap of the frame data (layout t) in the pixel format of target (RGB32 gives 32 bpp, else 24 bpp).</summary>
		internal static unsafe Bitmap ToBitmap(byte[] data, FrameType target, FrameType t)
		{
			int w = t.Width, h = t.Height, bpp = t.BytesPerPixel;
			bool rgb32 = target.Subtype == MediaSubtypes.RGB32;
			var bmp = new Bitmap(w, h, rgb32 ? PixelFormat.Format32bppRgb : PixelFormat.Format24bppRgb);
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, bmp.PixelFormat);
			try
			{
				fixed (byte* src0 = data)
				{
					for (int y = 0; y < h; y++)
					{
						byte* s = src0 + (long)y * w * bpp;
						byte* d = (byte*)bd.Scan0 + (long)y * bd.Stride;
						switch (t.Subtype)
						{
							case MediaSubtypes.RGB32 when rgb32:
								Buffer.MemoryCopy(s, d, (long)w * 4, (long)w * 4);
								for (int x = 0; x < w; x++) d[x * 4 + 3] = 255;
								break;
							case MediaSubtypes.RGB32:
								for (int x = 0; x < w; x++) { d[0] = s[0]; d[1] = s[1]; d[2] = s[2]; d += 3; s += 4; }
								break;
							case MediaSubtypes.RGB24:
								Buffer.MemoryCopy(s, d, (long)w * 3, (long)w * 3);
								break;
							default:
								for (int x = 0; x < w; x++)
								{
									byte g = Grey(s, x, t.Subtype);
									d[0] = d[1] = d[2] = g; d += 3;
								}
								break;
						}
					}
				}
			}
			finally { bmp.UnlockBits(bd); }
			return bmp;
		}

		/// <summary>Grey value of pixel x in a row of a grey (or UYVY) frame.</summary>
		internal static unsafe byte Grey(byte* row, int x, MediaSubtypes st)
		{
			switch (st)
			{
				case MediaSubtypes.Y16: return row[x * 2 + 1];
				case MediaSubtypes.UYVY: return row[x * 2 + 1];
				default: return row[x];
			}
		}
	}
}
