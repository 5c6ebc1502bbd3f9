// Stand-in for the external focus-stacking program that the microscope program starts when stack
// mode ends (helicon_values.dir points at it): a plain replacement written from the program's
// calls (Form1.runHeliconHidden), not the real stacking program. It takes the images in the stack
// folder and writes one image in which each pixel comes from the image that is sharpest there
// (local energy of the Laplacian).
//
// Arguments as runHeliconHidden builds them:
//   -silent <folder> -rp:008 -sp:004 -save:<folder>\result.bmp
//   -silent <folder> -save:<folder>\result.bmp -mp:2 -sp:004
// or, when the program is not run hidden, only <folder> (the result then goes to
// <folder>/result.bmp). Under Mono a backslash in process arguments is an escape, so
// "<folder>\result.bmp" may arrive as "<folder>result.bmp": the result file is then put into the
// folder under the name that follows the folder.
//
// -mp: method 0 = weighted average by sharpness, 1 = sharpest image per pixel (depth map),
//      2 = like 1 with a fixed small window (no radius);
// -rp: radius of the window in which the sharpness is summed;
// -sp: smoothing of the depth map (radius of a box filter over the chosen image indices).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace FocusStack
{
	internal static class Program
	{
		static readonly string[] imageExtensions = { ".bmp", ".jpg", ".jpeg", ".tif", ".tiff", ".png" };

		static int Main(string[] args)
		{
			string folder = null, save = null;
			int method = 1, radius = 8, smoothing = 4;
			foreach (string a in args)
			{
				if (a.StartsWith("-save:", StringComparison.OrdinalIgnoreCase)) save = a.Substring(6);
				else if (a.StartsWith("-mp:")) method = number(a, method);
				else if (a.StartsWith("-rp:")) radius = number(a, radius);
				else if (a.StartsWith("-sp:")) smoothing = number(a, smoothing);
				else if (!a.StartsWith("-") && a.Length > 0) folder = a;
			}
			if (folder == null)
			{
				Console.Error.WriteLine("FocusStack: no folder given");
				return 2;
			}
			folder = localPath(folder);
			if (!Directory.Exists(folder))
			{
				Console.Error.WriteLine("FocusStack: folder not found: " + folder);
				return 2;
			}
			string result = resultPath(folder, save);
			List<string> files = Directory.GetFiles(folder)
				.Where(f => imageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
				.Where(f => !samePath(f, result))
				.OrderBy(f => f, StringComparer.Ordinal).ToList();
			if (files.Count == 0)
			{
				Console.Error.WriteLine("FocusStack: no images in " + folder);
				return 1;
			}
			if (method == 2) radius = 2;
			using (Bitmap stacked = stack(files, method, Math.Max(1, radius), Math.Max(0, smoothing)))
			{
				// written beside the result and renamed: the caller loads the result as soon as it exists
				string tmp = result + ".part";
				using (FileStream fs = new FileStream(tmp, FileMode.Create, FileAccess.Write))
					stacked.Save(fs, formatOf(result));
				if (File.Exists(result)) File.Delete(result);
				File.Move(tmp, result);
			}
			return 0;
		}

		static int number(string arg, int fallback)
		{
			int v;
			return int.TryParse(arg.Substring(4), out v) ? v : fallback;
		}

		static string localPath(string p)
		{
			return Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
		}

		/// <summary>
		/// The file named by -save, or result.bmp in the folder. A save path that starts with the folder
		/// but lost its separator (the backslash eaten as an escape) is put into the folder.
		/// </summary>
		static string resultPath(string folder, string save)
		{
			if (string.IsNullOrEmpty(save)) return Path.Combine(folder, "result.bmp");
			save = localPath(save);
			string dir = folder.TrimEnd(Path.DirectorySeparatorChar);
			if (save.StartsWith(dir, StringComparison.Ordinal) && save.Length > dir.Length && save[dir.Length] != Path.DirectorySeparatorChar)
				return Path.Combine(dir, save.Substring(dir.Length));
			return save;
		}

		static bool samePath(string a, string b)
		{
			return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.Ordinal);
		}

		static ImageFormat formatOf(string file)
		{
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg": return ImageFormat.Jpeg;
				case ".tif":
				case ".tiff": return ImageFormat.Tiff;
				case ".png": return ImageFormat.Png;
				default: return ImageFormat.Bmp;
			}
		}

		/// <summary>Pixels of an image file as BGR bytes; the first image sets the size.</summary>
		static byte[] readBgr(string file, ref int width, ref int height)
		{
			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
			using (Image img = Image.FromStream(fs))
			{
				if (width == 0) { width = img.Width; height = img.Height; }
				using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
				{
					using (Graphics g = Graphics.FromImage(bmp))
						g.DrawImage(img, 0, 0, width, height);
					BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
					byte[] px = new byte[width * height * 3];
					for (int y = 0; y < height; y++)
						System.Runtime.InteropServices.Marshal.Copy(bd.Scan0 + y * bd.Stride, px, y * width * 3, width * 3);
					bmp.UnlockBits(bd);
					return px;
				}
			}
		}

		static Bitmap stack(List<string> files, int method, int radius, int smoothing)
		{
			int w = 0, h = 0;
			var images = new List<byte[]>();
			var energies = new List<double[]>();
			foreach (string f in files)
			{
				byte[] px = readBgr(f, ref w, ref h);
				images.Add(px);
				energies.Add(boxSum(laplaceEnergy(px, w, h), w, h, radius));
			}
			int n = images.Count, count = w * h;
			byte[] outPx = new byte[count * 3];
			if (method == 0)
			{
				for (int i = 0; i < count; i++)
				{
					double sum = 0, b = 0, g = 0, r = 0;
					for (int k = 0; k < n; k++)
					{
						double e = energies[k][i];
						double wt = e * e + 1e-9;
						sum += wt;
						b += wt * images[k][i * 3];
						g += wt * images[k][i * 3 + 1];
						r += wt * images[k][i * 3 + 2];
					}
					outPx[i * 3] = (byte)Math.Round(b / sum);
					outPx[i * 3 + 1] = (byte)Math.Round(g / sum);
					outPx[i * 3 + 2] = (byte)Math.Round(r / sum);
				}
			}
			else
			{
				double[] depth = new double[count];
				for (int i = 0; i < count; i++)
				{
					int best = 0;
					for (int k = 1; k < n; k++)
						if (energies[k][i] > energies[best][i]) best = k;
					depth[i] = best;
				}
				if (smoothing > 0)
				{
					double[] sum = boxSum(depth, w, h, smoothing);
					for (int i = 0; i < count; i++) depth[i] = sum[i] / windowArea(i % w, i / w, w, h, smoothing);
				}
				for (int i = 0; i < count; i++)
				{
					int k = Math.Max(0, Math.Min(n - 1, (int)Math.Round(depth[i])));
					outPx[i * 3] = images[k][i * 3];
					outPx[i * 3 + 1] = images[k][i * 3 + 1];
					outPx[i * 3 + 2] = images[k][i * 3 + 2];
				}
			}
			Bitmap result = new Bitmap(w, h, PixelFormat.Format24bppRgb);
			BitmapData bd = result.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			for (int y = 0; y < h; y++)
				System.Runtime.InteropServices.Marshal.Copy(outPx, y * w * 3, bd.Scan0 + y * bd.Stride, w * 3);
			result.UnlockBits(bd);
			return result;
		}

		/// <summary>Squared Laplacian of the brightness at each pixel.</summary>
		static double[] laplaceEnergy(byte[] px, int w, int h)
		{
			double[] grey = new double[w * h];
			for (int i = 0; i < grey.Length; i++)
				grey[i] = 0.114 * px[i * 3] + 0.587 * px[i * 3 + 1] + 0.299 * px[i * 3 + 2];
			double[] e = new double[w * h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					double c = grey[y * w + x];
					double l = grey[y * w + Math.Max(0, x - 1)] + grey[y * w + Math.Min(w - 1, x + 1)]
						+ grey[Math.Max(0, y - 1) * w + x] + grey[Math.Min(h - 1, y + 1) * w + x] - 4 * c;
					e[y * w + x] = l * l;
				}
			return e;
		}

		/// <summary>Sum over the (2r+1)² window around each pixel, clipped at the borders.</summary>
		static double[] boxSum(double[] v, int w, int h, int r)
		{
			double[] integral = new double[(w + 1) * (h + 1)];
			for (int y = 0; y < h; y++)
			{
				double row = 0;
				for (int x = 0; x < w; x++)
				{
					row += v[y * w + x];
					integral[(y + 1) * (w + 1) + x + 1] = integral[y * (w + 1) + x + 1] + row;
				}
			}
			double[] s = new double[w * h];
			for (int y = 0; y < h; y++)
			{
				int y0 = Math.Max(0, y - r), y1 = Math.Min(h, y + r + 1);
				for (int x = 0; x < w; x++)
				{
					int x0 = Math.Max(0, x - r), x1 = Math.Min(w, x + r + 1);
					s[y * w + x] = integral[y1 * (w + 1) + x1] - integral[y0 * (w + 1) + x1] - integral[y1 * (w + 1) + x0] + integral[y0 * (w + 1) + x0];
				}
			}
			return s;
		}

		static int windowArea(int x, int y, int w, int h, int r)
		{
			return (Math.Min(w, x + r + 1) - Math.Max(0, x - r)) * (Math.Min(h, y + r + 1) - Math.Max(0, y - r));
		}
	}
}
