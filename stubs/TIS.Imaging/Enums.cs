// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. Enumerations and the library's exception.
using System;

namespace TIS.Imaging
{
	/// <summary>How the control raises its events (kept; events always come on the UI thread here).</summary>
	public enum EventExecutionMode { Invoke, AsyncInvoke, MultiThreaded }

	/// <summary>Colour format of the memory sink.</summary>
	public enum ICImagingControlColorformats { ICRGB24, ICRGB32, ICY800, ICY16 }

	/// <summary>Colour mode of the overlay bitmap.</summary>
	public enum OverlayColorModes { BlackAndWhite, Color }

	/// <summary>Pixel layouts of frames (bytes per pixel: RGB32 4, RGB24 3, Y16 2, UYVY 2, Y800/BY8 1).</summary>
	public enum MediaSubtypes { RGB32, RGB24, Y800, BY8, UYVY, Y16 }

	/// <summary>Thrown when the device, format or capture request cannot be served.</summary>
	[Serializable]
	public class ICException : Exception
	{
		public ICException(string message) : base(message) { }
	}
}
