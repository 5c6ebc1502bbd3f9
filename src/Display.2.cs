/*
 * Holds the data types behind the display form: a record of an imported image's full path and file
 * name, a flags enum of toolbar buttons, a microscope settings record, and the microscope model
 * itself. A Microscope owns two ArrayLists, one of ObjectiveLens and one of IntermediateFactor.
 * Its lookup methods scan these lists in order and return the index of the first match, or -1.
 * Lenses and factors sort ascending by magnification through CompareTo, and their ToString pads
 * small values with leading spaces.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

using TIS.Imaging;

namespace menu
{
	public partial class Display : System.Windows.Forms.Form
	{
		public class importedImage
		{
			private string pathName, fileName;

			public importedImage(string imge, string fl)
			{
				pathName = imge;
				fileName = fl;
			}

			public string myFilename()
			{
				return fileName;
			}

			public string myDirname()
			{
				// Strips the file name plus one separator character from the end of the full path;
				// for example "C:\img\a.tif" with "a.tif" (5 chars) removes 6 characters and
				// leaves "C:\img". Throws if the file name is longer than the path minus one.
				return pathName.Remove(pathName.Length - (fileName.Length + 1));
			}

			public string myFileType()
			{
				// Only the lowercase endings "tiff" and "jpeg" are shortened to "tif" and "jpg";
				// any other name returns its last three characters, so "a.png" gives "png" but
				// "a.TIFF" gives "IFF". Names shorter than three characters throw.
				if (fileName.EndsWith("tiff") || fileName.EndsWith("jpeg"))
				{
					if (fileName.EndsWith("tiff"))
					{
						return "tif";
					}
					else
					{
						return "jpg";
					}
				}
				else
				{
					return fileName.Substring(fileName.Length - 3);
				}
			}
		}

		/// <summary>
		/// Each button is a single bit, so a set of enabled buttons is built with OR; notenabled
		/// has no bits, and mask has all 31 non-sign bits set.
		/// </summary>
		[System.Flags] internal enum ButtonsEnabled
		{
			notenabled = 0x0,
			calibration = 0x1,
			length = 0x2,
			angle = 0x4,
			area = 0x8,
			scale = 0x10,
			text = 0x20,
			arrow = 0x40,
			trash_measure = 0x80,
			cross = 0x100,
			circle = 0x200,
			exchange = 0x400,
			delete = 0x800,
			next = 0x1000,
			trash_count = 0x2000,
			zweipunkt = 0x4000,
			kreis = 0x8000,
			datum = 0x10000,
			uhrzeit = 0x20000,
			mask = Int32.MaxValue
		};

		internal struct microscopeData
		{
			internal string micname;
			internal double lensmagni;
			internal double intermediatemagni;
			internal string lensdescr;
		}
	}

	/// <summary>
	/// Beschreibt die Eigenschaften eines Mikroskops.
	/// </summary>
	[Serializable()] public class Microscope : System.ICloneable
	{
		private string scopename;
		internal ArrayList lenses;
		internal ArrayList intermediateFactors;
		internal bool usemm, useµm, flipImage;

		public string Scope
		{
			get {return scopename;}
			set {scopename = value;}
		}

		public Microscope()
		{
			lenses = new ArrayList();
			intermediateFactors = new ArrayList();
			usemm = false;
			useµm = false;
			flipImage = false;
		}

		/// <summary>
		/// usemm, useµm and flipImage keep their default value false here, as in the parameterless
		/// constructor.
		/// </summary>
		public Microscope(string mikname)
		{
			scopename = mikname;
			lenses = new ArrayList();
			intermediateFactors = new ArrayList();
		}

		public object Clone()
		{
			// The clone gets its own ArrayLists but refills them with the same lens and factor
			// instances, so editing a lens through either microscope changes both.
			Microscope neu = (Microscope) this.MemberwiseClone();
			neu.lenses = (ArrayList) lenses.Clone();
			neu.intermediateFactors = (ArrayList) intermediateFactors.Clone();

			neu.lenses.Clear();
			neu.intermediateFactors.Clear();

			foreach(ObjectiveLens objectiveLens in lenses)
			{
				neu.lenses.Add(objectiveLens);
			}

			foreach(IntermediateFactor interFactors in intermediateFactors)
			{
				neu.intermediateFactors.Add(interFactors);
			}

			return neu;
		}

		/// <summary>
		/// gibt den Index der gefundenen Linse in der lenses-ArrayList zurück, sonst -1
		/// </summary>
		public int getLensDescrCombination(double vergr, string beschreibung)
		{
			// A lens matches only on exactly equal magnification and either both descriptions
			// empty or null, or both non-empty and equal; a 10x lens with a null description
			// matches (10, "") but not (10, "PL").
			int i = 0;
			foreach(ObjectiveLens linse in lenses)
			{
				if(linse.Magnification == vergr)
				{
					if(linse.Description == "" || linse.Description == null)
					{
						if(beschreibung == "" || beschreibung == null)
							return i;
					}
					if(linse.Description != "" && linse.Description != null && beschreibung != "" && beschreibung != null)
						if(linse.Description == beschreibung)
							return i;
				}
				i++;
			}
			return -1;
		}

		public int getFactorIndex(double factor)
		{
			int i = 0;
			foreach(IntermediateFactor fkt in intermediateFactors)
			{
				// Exact double comparison; the first equal factor wins.
				if(fkt.Faktor == factor)
					return i;
				i++;
			}
			return -1;
		}
	}

	/// <summary>
	/// Beschreibt die Eigenschaften einer Mikroskop-Linse.
	/// </summary>
	[Serializable()] public class ObjectiveLens : IComparable
	{
		// Wie stark vergrößert die Linse?
		public double Magnification;
		// Beschreibung wie AL, ACH, PL, FLUOTAR, DIC...
		public string Description;
		// Auflistung der Calibration für diese Linse
		public ArrayList Calibrations;

		internal bool lastLens;

		public ObjectiveLens(double magni)
		{
			Magnification = magni;
			lastLens = true;
		}

		public ObjectiveLens(double magni, string Descr)
		{
			Magnification = magni;
			this.Description = Descr;
			lastLens = true;
		}

		public override string ToString()
		{
			// Pads to a width of three digits: 4 gives "  4x", 40 gives " 40x", 100 gives "100x".
			if(Magnification < 10)
				return "  " + Convert.ToString(Magnification) + "x";
			else if(Magnification < 100)
				return " " + Convert.ToString(Magnification) + "x";
			else
				return Convert.ToString(Magnification) + "x";
		}

		public int CompareTo(object obj)
		{
			// Compares magnification only and ignores Description, so two lenses can compare as 0
			// while Equals is false; a non-ObjectiveLens argument throws InvalidCastException.
			ObjectiveLens temp = (ObjectiveLens) obj;

			if(temp.Magnification < Magnification)
				return 1;
			else if(temp.Magnification == Magnification)
				return 0;
			else
				return -1;
		}

		public override bool Equals(object obj)
		{
			// Equal only when magnification and Description both match; a null Description equals
			// only null, not "".
			if (obj == null || Convert.IsDBNull(obj))
			{
				return false;
			}
			else
			{
				ObjectiveLens lens = (ObjectiveLens) obj;
				if(lens.Magnification == this.Magnification)
				{
					if(this.Description == lens.Description)
						return true;
					else
						return false;
				}
				else
				{
					return false;
				}
			}
		}
	}

	/// <summary>
	/// Beschreibt einen Zwischenvergrößerungsfaktor.
	/// </summary>
	[Serializable()] public class IntermediateFactor : IComparable
	{
		// Wie stark vergrößert der Zwischenfaktor?
		public double Faktor;

		public IntermediateFactor(double faktor)
		{
			Faktor = faktor;
		}

		public int CompareTo(object obj)
		{
			IntermediateFactor temp = (IntermediateFactor) obj;

			// Orders ascending by Faktor; a non-IntermediateFactor argument throws
			// InvalidCastException.
			if(temp.Faktor < Faktor)
				return 1;
			else if(temp.Faktor == Faktor)
				return 0;
			else
				return -1;
		}

		public override string ToString()
		{
			// 2.5 gives " 2.5x" and 12 gives "12x".
			if(Faktor < 10)
				return " " + Convert.ToString(Faktor) + "x";
			else
				return Convert.ToString(Faktor) + "x";
		}
	}
}
