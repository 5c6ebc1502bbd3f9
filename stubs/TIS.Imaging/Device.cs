// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. Cameras come from devices.txt beside this DLL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace TIS.Imaging
{
	/// <summary>A camera listed in devices.txt.</summary>
	public class Device
	{
		internal readonly string serial;
		internal readonly VideoFormat[] formats;
		internal readonly float[] frameRates;

		internal Device(string name, string serial, VideoFormat[] formats, float[] frameRates)
		{
			Name = name;
			this.serial = serial;
			this.formats = formats;
			this.frameRates = frameRates;
		}

		public string Name { get; }

		public string GetSerialNumber() => serial;

		public bool GetSerialNumber(out string serialNumber)
		{
			serialNumber = serial;
			return !string.IsNullOrEmpty(serial);
		}

		public override string ToString() => Name;

		// A device compares equal to its name (the program compares stored names with Devices[i]).
		public static bool operator ==(string name, Device d) => d is null ? name is null : name == d.Name;
		public static bool operator !=(string name, Device d) => !(name == d);
		public static bool operator ==(Device d, string name) => name == d;
		public static bool operator !=(Device d, string name) => !(name == d);
		public override bool Equals(object obj) => ReferenceEquals(this, obj);
		public override int GetHashCode() => Name.GetHashCode();

		/// <summary>Sensor size: the largest area any format reads (binned formats count their unbinned size).</summary>
		internal int SensorWidth { get { int w = 1; foreach (VideoFormat f in formats) w = Math.Max(w, f.Width * f.Binning); return w; } }
		internal int SensorHeight { get { int h = 1; foreach (VideoFormat f in formats) h = Math.Max(h, f.Height * f.Binning); return h; } }
	}

	/// <summary>A video format such as "RGB32 (2448x2048)" or "Y800 (1024x768) [Binning 2x]".</summary>
	public class VideoFormat
	{
		static readonly Regex pattern = new Regex(@"^\s*(\w+)\s*\((\d+)x(\d+)\)(?:\s*\[(?:Binning|Skipping)\s*(\d+)x\])?", RegexOptions.IgnoreCase);

		internal VideoFormat(string name, MediaSubtypes subtype, int width, int height, int binning)
		{
			Name = name; Subtype = subtype; Width = width; Height = height; Binning = binning;
		}

		public string Name { get; }
		public int Width { get; }
		public int Height { get; }
		internal int Binning { get; }
		internal MediaSubtypes Subtype { get; }

		public override string ToString() => Name;
		public static explicit operator string(VideoFormat vf) => vf?.Name;

		/// <summary>Reads a format string; null when it does not have the form "SUBTYPE (WxH) [Binning Nx]".</summary>
		internal static VideoFormat Parse(string s)
		{
			if (s == null) return null;
			Match m = pattern.Match(s);
			if (!m.Success) return null;
			MediaSubtypes st;
			switch (m.Groups[1].Value.ToUpperInvariant())
			{
				case "RGB32": st = MediaSubtypes.RGB32; break;
				case "RGB24": st = MediaSubtypes.RGB24; break;
				case "Y800": st = MediaSubtypes.Y800; break;
				case "BY8": st = MediaSubtypes.BY8; break;
				case "Y16": st = MediaSubtypes.Y16; break;
				case "UYVY": st = MediaSubtypes.UYVY; break;
				default: return null;
			}
			int w = int.Parse(m.Groups[2].Value), h = int.Parse(m.Groups[3].Value);
			int bin = m.Groups[4].Success ? Math.Max(1, int.Parse(m.Groups[4].Value)) : 1;
			if (w <= 0 || h <= 0) return null;
			return new VideoFormat(s.Trim(), st, w, h, bin);
		}
	}

	/// <summary>
	/// Reads devices.txt (beside the DLL, or the file named by the environment variable
	/// TIS_IMAGING_DEVICES). A line per camera, fields separated by ';':
	/// device name; serial number; video formats separated by ','; frame rates separated by ','.
	/// Empty lines and lines starting with '#' are skipped. The file is read again when it changes.
	/// </summary>
	internal static class DeviceCatalog
	{
		static Device[] devices = new Device[0];
		static string loadedPath;
		static DateTime loadedTime;

		internal static string FilePath
		{
			get
			{
				string env = Environment.GetEnvironmentVariable("TIS_IMAGING_DEVICES");
				if (!string.IsNullOrEmpty(env)) return env;
				return Path.Combine(Path.GetDirectoryName(typeof(DeviceCatalog).Assembly.Location), "devices.txt");
			}
		}

		internal static Device[] Devices
		{
			get
			{
				string path = FilePath;
				DateTime t = File.Exists(path) ? File.GetLastWriteTimeUtc(path) : DateTime.MinValue;
				if (path != loadedPath || t != loadedTime)
				{
					devices = Load(path);
					loadedPath = path;
					loadedTime = t;
				}
				return (Device[])devices.Clone();
			}
		}

		internal static Device Find(string name)
		{
			foreach (Device d in Devices)
				if (d.Name == name) return d;
			return null;
		}

		static Device[] Load(string path)
		{
			var list = new List<Device>();
			if (!File.Exists(path)) return list.ToArray();
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				string[] f = line.Split(';');
				if (f.Length < 3 || f[0].Trim().Length == 0) continue;
				var formats = new List<VideoFormat>();
				foreach (string s in f[2].Split(','))
				{
					VideoFormat vf = VideoFormat.Parse(s);
					if (vf != null) formats.Add(vf);
				}
				if (formats.Count == 0) continue;
				var rates = new List<float>();
				if (f.Length > 3)
					foreach (string s in f[3].Split(','))
						if (float.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float r) && r > 0)
							rates.Add(r);
				if (rates.Count == 0) rates.Add(15f);
				list.Add(new Device(f[0].Trim(), f[1].Trim(), formats.ToArray(), rates.ToArray()));
			}
			return list.ToArray();
		}
	}
}
