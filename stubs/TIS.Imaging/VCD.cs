// Stands in for the camera maker's .NET imaging library: a plain stand-in written from the
// program's calls, not the real library. Camera properties (VCD) reached by id, element and
// interface; the values are kept per device, clamped to their range, and feed the frames.
using System;
using System.Collections.Generic;
using TIS.Imaging.VCDHelpers;

namespace TIS.Imaging
{
	/// <summary>Base of the property interfaces that FindInterface returns.</summary>
	public abstract class VCDPropertyInterface
	{
		internal readonly CameraProperty prop;
		internal VCDPropertyInterface(CameraProperty prop) { this.prop = prop; }
		public bool Available => true;
	}

	/// <summary>The property items of the control's current device.</summary>
	public class VCDPropertyItems
	{
		readonly ICImagingControl owner;
		internal VCDPropertyItems(ICImagingControl owner) { this.owner = owner; }

		/// <summary>The interface of one property element, or null when the device has none.</summary>
		public VCDPropertyInterface FindInterface(string itemId, string elementId, string interfaceId)
		{
			DeviceState st = owner.State;
			if (st == null) return null;
			if (!st.Properties.TryGetValue(itemId + "|" + elementId, out CameraProperty p)) return null;
			switch (interfaceId)
			{
				case VCDIDs.VCDInterface_Range: return p.Kind == PropKind.Value ? new VCDRangeProperty(p) : null;
				case VCDIDs.VCDInterface_AbsoluteValue: return p.Kind == PropKind.Value ? new VCDAbsoluteValueProperty(p) : null;
				case VCDIDs.VCDInterface_Switch: return p.Kind == PropKind.Switch ? new VCDSwitchProperty(p) : null;
				case VCDIDs.VCDInterface_Button: return p.Kind == PropKind.Button ? new VCDButtonProperty(p) : null;
			}
			return null;
		}
	}

	internal enum PropKind { Value, Switch, Button }

	/// <summary>One property element's state: a value in its range (in absolute units; the range
	/// interface shows it times Scale), a switch, or a push button.</summary>
	internal class CameraProperty
	{
		internal PropKind Kind;
		internal double Value, Min, Max, Default, Scale = 1;
		internal bool On;
		internal Action Pushed;

		internal double Clamp(double v) => Math.Max(Min, Math.Min(Max, v));
		internal void Set(double v) { Value = Clamp(v); }
	}

	/// <summary>Everything a device keeps between uses: its property values.</summary>
	internal class DeviceState
	{
		static readonly Dictionary<string, DeviceState> states = new Dictionary<string, DeviceState>();
		internal readonly Dictionary<string, CameraProperty> Properties = new Dictionary<string, CameraProperty>();
		internal int OnePushExposureFrames, OnePushWhiteBalanceFrames;

		internal static DeviceState For(Device d)
		{
			string key = d.Name + "|" + d.serial;
			if (!states.TryGetValue(key, out DeviceState s))
			{
				s = new DeviceState(d);
				states[key] = s;
			}
			return s;
		}

		DeviceState(Device d)
		{
			Value(VCDIDs.VCDID_Brightness, VCDIDs.VCDElement_Value, 0, 255, 0, 1);         // black level added to every pixel
			Value(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Value, 0.0001, 30, 1.0 / 30, 1e6);   // seconds; range in µs
			Switch(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Auto, false);
			Button(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_OnePush, () => OnePushExposureFrames = 12);
			Value(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoReference, 0, 255, 128, 1);
			Value(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoMaxValue, 0.0001, 30, 0.1, 1e6);
			Value(VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Value, 0, 48, 0, 1023 / 48.0);      // dB; range 0..1023
			Switch(VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Auto, false);
			Switch(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto, false);
			Button(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_OnePush, () => OnePushWhiteBalanceFrames = 12);
			Value(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed, 0, 255, 64, 1);  // 64 = factor 1
			Value(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceGreen, 0, 255, 64, 1);
			Value(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceBlue, 0, 255, 64, 1);
			Value(VCDIDs.VCDID_Hue, VCDIDs.VCDElement_Value, -180, 360, 0, 1);              // degrees of rotation
			Value(VCDIDs.VCDID_Saturation, VCDIDs.VCDElement_Value, 0, 255, 64, 1);         // 64 = unchanged
			Value(VCDIDs.VCDID_Gamma, VCDIDs.VCDElement_Value, 0.01, 5, 1, 100);            // exponent; range in 1/100
			Value(VCDIDs.VCDID_Sharpness, VCDIDs.VCDElement_Value, 0, 14, 0, 1);
			Value(VCDIDs.VCDID_Denoise, VCDIDs.VCDElement_Value, 0, 25, 0, 1);
			Switch(VCDIDs.VCDID_ColorEnhancement, VCDIDs.VCDElement_Value, false);
			Switch(VCDIDs.VCDID_FlipHorizontal, VCDIDs.VCDElement_Value, false);
			Switch(VCDIDs.VCDID_FlipVertical, VCDIDs.VCDElement_Value, false);
			Switch(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanAutoCenter, true);
			Value(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetX, 0, d.SensorWidth, 0, 1);
			Value(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetY, 0, d.SensorHeight, 0, 1);
		}

		void Value(string id, string el, double min, double max, double def, double scale) =>
			Properties[id + "|" + el] = new CameraProperty { Kind = PropKind.Value, Min = min, Max = max, Default = def, Value = def, Scale = scale };
		void Switch(string id, string el, bool on) =>
			Properties[id + "|" + el] = new CameraProperty { Kind = PropKind.Switch, On = on };
		void Button(string id, string el, Action a) =>
			Properties[id + "|" + el] = new CameraProperty { Kind = PropKind.Button, Pushed = a };

		internal CameraProperty this[string id, string el] => Properties[id + "|" + el];
		internal double Get(string id, string el) => this[id, el].Value;
		internal bool IsOn(string id, string el) => this[id, el].On;
	}
}

namespace TIS.Imaging.VCDHelpers
{
	/// <summary>Ids of the property items, elements and interfaces the program asks for.</summary>
	public static class VCDIDs
	{
		public const string VCDID_Brightness = "Brightness";
		public const string VCDID_Exposure = "Exposure";
		public const string VCDID_Gain = "Gain";
		public const string VCDID_WhiteBalance = "WhiteBalance";
		public const string VCDID_Hue = "Hue";
		public const string VCDID_Saturation = "Saturation";
		public const string VCDID_Gamma = "Gamma";
		public const string VCDID_Sharpness = "Sharpness";
		public const string VCDID_Denoise = "Denoise";
		public const string VCDID_ColorEnhancement = "ColorEnhancement";
		public const string VCDID_FlipHorizontal = "FlipHorizontal";
		public const string VCDID_FlipVertical = "FlipVertical";
		public const string VCDID_PartialScanOffset = "PartialScanOffset";

		public const string VCDElement_Value = "Value";
		public const string VCDElement_Auto = "Auto";
		public const string VCDElement_OnePush = "OnePush";
		public const string VCDElement_AutoReference = "AutoReference";
		public const string VCDElement_AutoMaxValue = "AutoMaxValue";
		public const string VCDElement_WhiteBalanceRed = "WhiteBalanceRed";
		public const string VCDElement_WhiteBalanceGreen = "WhiteBalanceGreen";
		public const string VCDElement_WhiteBalanceBlue = "WhiteBalanceBlue";
		public const string VCDElement_PartialScanAutoCenter = "PartialScanAutoCenter";
		public const string VCDElement_PartialScanOffsetX = "PartialScanOffsetX";
		public const string VCDElement_PartialScanOffsetY = "PartialScanOffsetY";

		public const string VCDInterface_Range = "Range";
		public const string VCDInterface_AbsoluteValue = "AbsoluteValue";
		public const string VCDInterface_Switch = "Switch";
		public const string VCDInterface_Button = "Button";
	}

	/// <summary>An integer view of a property value (the absolute value times the property's scale).</summary>
	public class VCDRangeProperty : VCDPropertyInterface
	{
		internal VCDRangeProperty(CameraProperty p) : base(p) { }
		public int Value { get => (int)Math.Round(prop.Value * prop.Scale); set => prop.Set(value / prop.Scale); }
		public int RangeMin => (int)Math.Round(prop.Min * prop.Scale);
		public int RangeMax => (int)Math.Round(prop.Max * prop.Scale);
		public int Default => (int)Math.Round(prop.Default * prop.Scale);
	}

	/// <summary>A property value in its physical unit (exposure in seconds, gain in dB, gamma as exponent).</summary>
	public class VCDAbsoluteValueProperty : VCDPropertyInterface
	{
		internal VCDAbsoluteValueProperty(CameraProperty p) : base(p) { }
		public double Value { get => prop.Value; set => prop.Set(value); }
		public double RangeMin => prop.Min;
		public double RangeMax => prop.Max;
		public double Default => prop.Default;
	}

	/// <summary>An on/off property (automation, flip, auto centre).</summary>
	public class VCDSwitchProperty : VCDPropertyInterface
	{
		internal VCDSwitchProperty(CameraProperty p) : base(p) { }
		public bool Switch { get => prop.On; set => prop.On = value; }
	}

	/// <summary>A one-push action (one-push exposure or white balance).</summary>
	public class VCDButtonProperty : VCDPropertyInterface
	{
		internal VCDButtonProperty(CameraProperty p) : base(p) { }
		public void Push() => prop.Pushed?.Invoke();
	}
}
