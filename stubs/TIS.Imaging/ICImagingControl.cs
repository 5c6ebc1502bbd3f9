// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. The imaging control: device, video format, frame rate,
// live display, snap, overlay, properties, frame filters and AVI capture of a simulated camera.
using System;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging.VCDHelpers;

namespace TIS.Imaging
{
	public partial class ICImagingControl : UserControl, System.ComponentModel.ISupportInitialize
	{
		// The program's designers frame their settings with BeginInit/EndInit.
		void System.ComponentModel.ISupportInitialize.BeginInit() { }
		void System.ComponentModel.ISupportInitialize.EndInit() { }

		/// <summary>Arguments of ImageAvailable: the frame just grabbed.</summary>
		public class ImageAvailableEventArgs : EventArgs
		{
			readonly ICImagingControl owner;
			internal ImageAvailableEventArgs(ICImagingControl owner, int index) { this.owner = owner; bufferIndex = index; }
			public int bufferIndex { get; }
			public ImageBuffer ImageBuffer => owner.CurrentBuffer();
		}

		/// <summary>Raised for each live frame, on the UI thread.</summary>
		public event EventHandler<ImageAvailableEventArgs> ImageAvailable;

		Device device;
		DeviceState state;
		VideoFormat format;
		float frameRate;
		float zoom = 1f;
		int? displayWidth, displayHeight;
		readonly VCDPropertyItems propertyItems;

		public ICImagingControl()
		{
			propertyItems = new VCDPropertyItems(this);
			OverlayBitmap = new OverlayBitmap(640, 480);
			OverlayBitmap.Changed = () => { if (!LiveVideoRunning && IsHandleCreated) Invalidate(true); };
			DeviceFrameFilters = new FrameFilterCollection();
			BackColor = Color.Black;
			InitLive();
		}

		internal DeviceState State => state;

		// ---- devices ------------------------------------------------------------------------

		/// <summary>The cameras listed in devices.txt.</summary>
		public Device[] Devices => DeviceCatalog.Devices;

		/// <summary>Name of the open device ("" for none). Setting "" closes it; an unknown name throws ICException.</summary>
		public string Device
		{
			get => device?.Name ?? "";
			set
			{
				if (LiveVideoRunning) LiveStop();
				if (string.IsNullOrEmpty(value))
				{
					device = null; state = null; format = null;
					ClearFrames();
					return;
				}
				Device d = DeviceCatalog.Find(value) ?? throw new ICException("Device not available: " + value);
				device = d;
				state = DeviceState.For(d);
				frameRate = d.frameRates[0];
				SetFormat(d.formats[0]);
			}
		}

		public Device DeviceCurrent => device;
		public bool DeviceValid => device != null;

		public EventExecutionMode DeviceListChangedExecutionMode { get; set; } = EventExecutionMode.Invoke;
		public EventExecutionMode DeviceLostExecutionMode { get; set; } = EventExecutionMode.Invoke;
		public EventExecutionMode ImageAvailableExecutionMode { get; set; } = EventExecutionMode.Invoke;

		/// <summary>Video norm and input channel of analogue grabbers (the listed cameras have none).</summary>
		public string VideoNorm { get; set; } = "";
		public bool VideoNormAvailable => false;
		public string InputChannel { get; set; } = "";

		// ---- video format and frame rate ------------------------------------------------------

		public VideoFormat[] VideoFormats => device == null ? new VideoFormat[0] : (VideoFormat[])device.formats.Clone();

		/// <summary>The format as text, e.g. "RGB32 (2448x2048)". A format of the device's list, or a
		/// "SUBTYPE (WxH) [Binning Nx]" area that fits on its sensor; anything else throws ICException.</summary>
		public string VideoFormat
		{
			get => format?.Name ?? "";
			set
			{
				if (device == null) throw new ICException("No device");
				VideoFormat vf = null;
				foreach (VideoFormat f in device.formats)
					if (string.Equals(f.Name, value?.Trim(), StringComparison.OrdinalIgnoreCase)) vf = f;
				if (vf == null)
				{
					vf = TIS.Imaging.VideoFormat.Parse(value);
					if (vf == null || vf.Width * vf.Binning > device.SensorWidth || vf.Height * vf.Binning > device.SensorHeight)
						throw new ICException("Video format not supported: " + value);
				}
				SetFormat(vf);
			}
		}

		void SetFormat(VideoFormat vf)
		{
			format = vf;
			displayWidth = displayHeight = null;
			OverlayBitmap.Resize(vf.Width, vf.Height);
			ClearFrames();
			if (LiveVideoRunning) DeviceFrameFilters.Negotiate(CurrentFrameType);
		}

		internal FrameType CurrentFrameType => format == null ? null : new FrameType(format.Subtype, format.Width, format.Height);

		public int ImageWidth => format?.Width ?? 0;
		public int ImageHeight => format?.Height ?? 0;
		public Size ImageSize => new Size(ImageWidth, ImageHeight);

		public float[] DeviceFrameRates => device == null ? new float[0] : (float[])device.frameRates.Clone();

		/// <summary>Frames per second; set values are kept within the device's rates.</summary>
		public float DeviceFrameRate
		{
			get => frameRate;
			set
			{
				if (device == null) throw new ICException("No device");
				if (!(value > 0)) throw new ICException("Invalid frame rate: " + value);
				float min = float.MaxValue, max = 0;
				foreach (float r in device.frameRates) { min = Math.Min(min, r); max = Math.Max(max, r); }
				frameRate = Math.Max(min, Math.Min(max, value));
				UpdateTimerInterval();
			}
		}

		public ICImagingControlColorformats MemoryCurrentGrabberColorformat { get; set; } = ICImagingControlColorformats.ICRGB32;

		// ---- properties, filters, overlay, AVI ---------------------------------------------

		public VCDPropertyItems VCDPropertyItems => propertyItems;

		public bool DeviceFlipHorizontal
		{
			get => state != null && state.IsOn(VCDIDs.VCDID_FlipHorizontal, VCDIDs.VCDElement_Value);
			set { if (state != null) state[VCDIDs.VCDID_FlipHorizontal, VCDIDs.VCDElement_Value].On = value; }
		}

		public bool DeviceFlipVertical
		{
			get => state != null && state.IsOn(VCDIDs.VCDID_FlipVertical, VCDIDs.VCDElement_Value);
			set { if (state != null) state[VCDIDs.VCDID_FlipVertical, VCDIDs.VCDElement_Value].On = value; }
		}

		public FrameFilterCollection DeviceFrameFilters { get; }

		/// <summary>Wraps a filter implementation for DeviceFrameFilters; its Name is the implementation's class name.</summary>
		public FrameFilter FrameFilterCreate(FrameFilterImpl impl) => new FrameFilter(impl, impl.GetType().Name);

		public OverlayBitmap OverlayBitmap { get; }

		public AviCompressor[] AviCompressors => (AviCompressor[])AviCompressor.All.Clone();

		/// <summary>Writes the live frames into an uncompressed AVI file until LiveStop; starts live video if needed.</summary>
		public void AviStartCapture(string fileName, string compressorName)
		{
			if (device == null) throw new ICException("No device");
			if (Array.Find(AviCompressor.All, c => c.Name == compressorName) == null) throw new ICException("Unknown compressor: " + compressorName);
			StopAvi();
			try { avi = new AviWriter(ImageBuffer.LocalPath(fileName), ImageWidth, ImageHeight, 1000.0 / TimerInterval); }
			catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
			{
				throw new ICException("Cannot write " + fileName + ": " + ex.Message);
			}
			if (!LiveVideoRunning) LiveStart();
		}

		// ---- live display ---------------------------------------------------------------------

		public bool LiveDisplay { get; set; } = true;
		/// <summary>True: the image is shown at its own size; false: at LiveDisplayWidth/Height (image size times zoom unless set).</summary>
		public bool LiveDisplayDefault { get; set; } = true;
		public Point LiveDisplayPosition { get; set; }

		public float LiveDisplayZoomFactor
		{
			get => zoom;
			set
			{
				if (!(value > 0)) return;   // a zoom of 0 or less is not taken
				zoom = value;
				displayWidth = displayHeight = null;
				Invalidate();
			}
		}

		public int LiveDisplayWidth
		{
			get => LiveDisplayDefault ? ImageWidth : displayWidth ?? (int)(ImageWidth * zoom);
			set { displayWidth = Math.Max(1, value); Invalidate(); }
		}

		public int LiveDisplayHeight
		{
			get => LiveDisplayDefault ? ImageHeight : displayHeight ?? (int)(ImageHeight * zoom);
			set { displayHeight = Math.Max(1, value); Invalidate(); }
		}

		public Size LiveDisplaySize
		{
			get => new Size(LiveDisplayWidth, LiveDisplayHeight);
			set { displayWidth = Math.Max(1, value.Width); displayHeight = Math.Max(1, value.Height); Invalidate(); }
		}

		/// <summary>While true the display keeps its image; frames are still grabbed.</summary>
		public bool LivePause { get; set; }

		/// <summary>True: ImageActiveBuffer follows every frame; false: it holds the last MemorySnapImage.</summary>
		public bool LiveCaptureContinuous { get; set; }
	}
}
