// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. AVI compressors and the AVI writer: every compressor
// of the stand-in writes uncompressed 24-bit DIB frames.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TIS.Imaging
{
	public class AviCompressor
	{
		internal AviCompressor(string name, bool propertyPage) { Name = name; PropertyPageAvailable = propertyPage; }

		public string Name { get; }
		public bool PropertyPageAvailable { get; }
		/// <summary>The compressor's settings as text (kept; the stand-in's frames are uncompressed).</summary>
		public string CompressorDataString { get; set; } = "";

		/// <summary>Shows the settings text in a small dialog.</summary>
		public void ShowPropertyPage()
		{
			if (!PropertyPageAvailable) throw new ICException("No property page for " + Name);
			using (var f = new Form { Text = Name, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 90), MinimizeBox = false, MaximizeBox = false })
			{
				var tb = new TextBox { Text = CompressorDataString, Location = new Point(10, 12), Width = 340 };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 50) };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 50) };
				f.Controls.AddRange(new Control[] { tb, ok, cancel });
				f.AcceptButton = ok; f.CancelButton = cancel;
				if (f.ShowDialog() == DialogResult.OK) CompressorDataString = tb.Text;
			}
		}

		public override string ToString() => Name;

		internal static readonly AviCompressor[] All =
		{
			new AviCompressor("DIB (uncompressed)", false),
			new AviCompressor("MediaFoundation h.264", true),
		};
	}

	/// <summary>Writes an AVI 1.0 file: RIFF 'AVI ', hdrl (avih, strl with strh 'vids'/'DIB ' and a
	/// 24-bit BITMAPINFOHEADER), movi with '00db' frames (bottom-up rows), idx1. The frame rate
	/// written on closing is the one the frames came at, so the video lasts as long as the recording.</summary>
	internal sealed class AviWriter : IDisposable
	{
		const long MaxFileSize = 2000L * 1024 * 1024;
		readonly FileStream fs;
		readonly BinaryWriter w;
		readonly int width, height, frameSize, stride;
		readonly long riffSizePos, avihFramesPos, strhLengthPos, moviSizePos, moviStart, avihRatePos, strhRatePos;
		readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		readonly MemoryStream index = new MemoryStream();
		readonly byte[] row;
		int frames;

		internal AviWriter(string path, int width, int height, double fps)
		{
			this.width = width; this.height = height;
			stride = (width * 3 + 3) & ~3;
			frameSize = stride * height;
			row = new byte[stride];
			fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
			w = new BinaryWriter(fs, Encoding.ASCII);
			int usPerFrame = (int)Math.Round(1e6 / Math.Max(0.1, fps));
			int rate = (int)Math.Round(Math.Max(0.1, fps) * 1000);

			Fcc("RIFF"); riffSizePos = fs.Position; w.Write(0); Fcc("AVI ");
			Fcc("LIST"); w.Write(4 + 8 + 56 + 8 + 4 + 8 + 56 + 8 + 40); Fcc("hdrl");
			Fcc("avih"); w.Write(56);
			avihRatePos = fs.Position;
			w.Write(usPerFrame); w.Write((int)(frameSize * Math.Max(1, fps))); w.Write(0); w.Write(0x10 /* AVIF_HASINDEX */);
			avihFramesPos = fs.Position; w.Write(0); w.Write(0); w.Write(1); w.Write(frameSize);
			w.Write(width); w.Write(height); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
			Fcc("LIST"); w.Write(4 + 8 + 56 + 8 + 40); Fcc("strl");
			Fcc("strh"); w.Write(56);
			Fcc("vids"); Fcc("DIB "); w.Write(0); w.Write((short)0); w.Write((short)0); w.Write(0);
			strhRatePos = fs.Position;
			w.Write(1000); w.Write(rate); w.Write(0);
			strhLengthPos = fs.Position; w.Write(0); w.Write(frameSize); w.Write(-1); w.Write(0);
			w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);
			Fcc("strf"); w.Write(40);
			w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24); w.Write(0 /* BI_RGB */);
			w.Write(frameSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
			Fcc("LIST"); moviSizePos = fs.Position; w.Write(0); moviStart = fs.Position; Fcc("movi");
		}

		void Fcc(string s) => w.Write(Encoding.ASCII.GetBytes(s));

		/// <summary>Adds a frame of the given layout (top-down rows); other sizes are skipped.</summary>
		internal unsafe void Write(byte[] data, FrameType t)
		{
			if (t.Width != width || t.Height != height || fs.Position + frameSize > MaxFileSize) return;
			long chunkPos = fs.Position;
			Fcc("00db"); w.Write(frameSize);
			int bpp = t.BytesPerPixel;
			fixed (byte* src0 = data)
			{
				for (int y = height - 1; y >= 0; y--)
				{
					byte* s = src0 + (long)y * width * bpp;
					for (int x = 0; x < width; x++)
					{
						if (t.Subtype == MediaSubtypes.RGB32 || t.Subtype == MediaSubtypes.RGB24)
						{
							row[x * 3] = s[x * bpp]; row[x * 3 + 1] = s[x * bpp + 1]; row[x * 3 + 2] = s[x * bpp + 2];
						}
						else
						{
							byte g = ImageBuffer.Grey(s, x, t.Subtype);
							row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = g;
						}
					}
					w.Write(row);
				}
			}
			var iw = new BinaryWriter(index);
			iw.Write(Encoding.ASCII.GetBytes("00db")); iw.Write(0x10 /* AVIIF_KEYFRAME */);
			iw.Write((int)(chunkPos - moviStart)); iw.Write(frameSize);
			frames++;
		}

		public void Dispose()
		{
			long moviEnd = fs.Position;
			Fcc("idx1"); w.Write((int)index.Length); w.Write(index.ToArray());
			long end = fs.Position;
			fs.Position = riffSizePos; w.Write((int)(end - 8));
			fs.Position = moviSizePos; w.Write((int)(moviEnd - moviStart));
			fs.Position = avihFramesPos; w.Write(frames);
			fs.Position = strhLengthPos; w.Write(frames);
			double seconds = clock.Elapsed.TotalSeconds;
			if (frames > 1 && seconds > 0)
			{
				double fps = frames / seconds;
				fs.Position = avihRatePos; w.Write((int)Math.Round(1e6 / fps)); w.Write((int)(frameSize * Math.Max(1, fps)));
				fs.Position = strhRatePos; w.Write(1000); w.Write((int)Math.Round(fps * 1000));
			}
			w.Flush();
			fs.Dispose();
		}
	}
}
