// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. Frame filters: every live frame passes through the
// filters in DeviceFrameFilters (Transform(src, dest) over real pixel memory).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace TIS.Imaging
{
	public delegate void SetStringParam(string value);
	public delegate string GetStringParam();
	public delegate void SetIntParam(int value);
	public delegate int GetIntParam();
	public delegate void SetFloatParam(float value);
	public delegate float GetFloatParam();
	public delegate void SetBoolParam(bool value);
	public delegate bool GetBoolParam();

	/// <summary>Layout of a frame: subtype, size and buffer size in bytes.</summary>
	public class FrameType
	{
		public FrameType(MediaSubtypes subtype) : this(subtype, 0, 0) { }

		public FrameType(MediaSubtypes subtype, int width, int height)
		{
			Subtype = subtype; Width = width; Height = height;
		}

		public MediaSubtypes Subtype { get; }
		public int Width { get; }
		public int Height { get; }
		public int BytesPerPixel => BytesPer(Subtype);
		public int BufferSize => Width * Height * BytesPerPixel;

		internal static int BytesPer(MediaSubtypes st)
		{
			switch (st)
			{
				case MediaSubtypes.RGB32: return 4;
				case MediaSubtypes.RGB24: return 3;
				case MediaSubtypes.Y16:
				case MediaSubtypes.UYVY: return 2;
				default: return 1;
			}
		}

		public override string ToString() => Subtype + " (" + Width + "x" + Height + ")";
	}

	/// <summary>A frame in pixel memory (rows top to bottom, BGR(A) byte order for RGB subtypes).</summary>
	public unsafe interface IFrame
	{
		byte* Ptr { get; }
		FrameType FrameType { get; }
		void CopyFrom(IFrame src);
	}

	/// <summary>A frame over a pinned byte array.</summary>
	internal sealed unsafe class PinnedFrame : IFrame, IDisposable
	{
		internal readonly byte[] Data;
		GCHandle handle;

		internal PinnedFrame(FrameType type)
		{
			FrameType = type;
			Data = new byte[Math.Max(1, type.BufferSize)];
			handle = GCHandle.Alloc(Data, GCHandleType.Pinned);
		}

		public byte* Ptr => (byte*)handle.AddrOfPinnedObject();
		public FrameType FrameType { get; }

		public void CopyFrom(IFrame src)
		{
			long n = Math.Min(src.FrameType.BufferSize, FrameType.BufferSize);
			Buffer.MemoryCopy(src.Ptr, Ptr, Data.Length, n);
		}

		public void Dispose() { if (handle.IsAllocated) handle.Free(); }
	}

	/// <summary>Base of the program's own filters (such as DeshadeFilter).</summary>
	public abstract class FrameFilterImpl
	{
		internal readonly Dictionary<string, Delegate[]> parameters = new Dictionary<string, Delegate[]>();
		internal readonly object transferLock = new object();

		public abstract void GetSupportedInputTypes(ArrayList frameTypes);
		public abstract bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes);
		public abstract bool Transform(IFrame src, IFrame dest);

		protected void AddStringParam(string name, SetStringParam set, GetStringParam get) => parameters[name] = new Delegate[] { set, get };
		protected void AddIntParam(string name, SetIntParam set, GetIntParam get) => parameters[name] = new Delegate[] { set, get };
		protected void AddFloatParam(string name, SetFloatParam set, GetFloatParam get) => parameters[name] = new Delegate[] { set, get };
		protected void AddBoolParam(string name, SetBoolParam set, GetBoolParam get) => parameters[name] = new Delegate[] { set, get };

		/// <summary>Holds parameter changes from outside until EndParameterTransfer.</summary>
		protected void BeginParameterTransfer() => System.Threading.Monitor.Enter(transferLock);
		protected void EndParameterTransfer() => System.Threading.Monitor.Exit(transferLock);
	}

	/// <summary>A filter in the device's filter chain; its parameters are reached by name.</summary>
	public class FrameFilter
	{
		internal readonly FrameFilterImpl impl;
		internal bool accepted;   // the current frame type is one the filter takes

		internal FrameFilter(FrameFilterImpl impl, string name)
		{
			this.impl = impl ?? throw new ArgumentNullException(nameof(impl));
			Name = name;
		}

		public string Name { get; }
		public FrameFilterImpl FrameFilterImpl => impl;

		public void BeginParameterTransfer() => System.Threading.Monitor.Enter(impl.transferLock);
		public void EndParameterTransfer() => System.Threading.Monitor.Exit(impl.transferLock);

		Delegate[] Param(string name)
		{
			if (!impl.parameters.TryGetValue(name, out Delegate[] p)) throw new ICException("Unknown filter parameter: " + name);
			return p;
		}

		public void SetStringParameter(string name, string value) => ((SetStringParam)Param(name)[0])(value);
		public string GetStringParameter(string name) => ((GetStringParam)Param(name)[1])();
		public void SetIntParameter(string name, int value) => ((SetIntParam)Param(name)[0])(value);
		public int GetIntParameter(string name) => ((GetIntParam)Param(name)[1])();
		public void SetFloatParameter(string name, float value) => ((SetFloatParam)Param(name)[0])(value);
		public float GetFloatParameter(string name) => ((GetFloatParam)Param(name)[1])();
		public void SetBoolParameter(string name, bool value) => ((SetBoolParam)Param(name)[0])(value);
		public bool GetBoolParameter(string name) => ((GetBoolParam)Param(name)[1])();

		public override string ToString() => Name;

		/// <summary>Asks the filter whether it takes frames of this type and gives them back unchanged in layout.</summary>
		internal void Negotiate(FrameType type)
		{
			accepted = false;
			var inTypes = new ArrayList();
			impl.GetSupportedInputTypes(inTypes);
			bool takes = false;
			foreach (object o in inTypes)
				if (o is FrameType t && t.Subtype == type.Subtype) takes = true;
			if (!takes) return;
			var outTypes = new ArrayList();
			if (!impl.GetTransformOutputTypes(type, outTypes)) return;
			foreach (object o in outTypes)
				if (o is FrameType t && t.Subtype == type.Subtype && (t.Width == 0 || t.Width == type.Width) && (t.Height == 0 || t.Height == type.Height))
					accepted = true;
		}
	}

	/// <summary>The device's filter chain (DeviceFrameFilters).</summary>
	public class FrameFilterCollection : Collection<FrameFilter>
	{
		internal FrameType currentType;

		protected override void InsertItem(int index, FrameFilter item)
		{
			if (item == null) throw new ArgumentNullException(nameof(item));
			base.InsertItem(index, item);
			if (currentType != null) item.Negotiate(currentType);
		}

		protected override void SetItem(int index, FrameFilter item)
		{
			if (item == null) throw new ArgumentNullException(nameof(item));
			base.SetItem(index, item);
			if (currentType != null) item.Negotiate(currentType);
		}

		internal void Negotiate(FrameType type)
		{
			currentType = type;
			foreach (FrameFilter f in this) f.Negotiate(type);
		}
	}
}
