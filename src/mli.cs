using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using mli_files;

namespace menu
{
    /// <summary>
    /// The program's own image file (.mli): the image with its calibration, camera/microscope
    /// data, measurements, countings and annotations, so everything is editable again after
    /// opening. The file holds an mli_Preview first (small picture and configuration for the open
    /// dialog), then this object; both written with BinaryFormatter.
    /// </summary>
    [Serializable]
    internal class mli
    {
        internal byte[] imageData;      // das Bild als PNG
        internal Calibration calibration;
        internal configData config;
        internal DateTime created;

        internal List<Laengenmessung> measures;
        internal List<Zweipunkt> twoPointMeasures;
        internal List<Winkelmessung> angleMeasures;
        internal List<Polygonmessung> areaMeasures;
        internal List<Kreismessung> circles;
        internal List<CountPoints> countings;
        internal List<SingleAnnotation> annotations;
        internal List<SingleArrow> arrows;
        internal Skale skala;
        internal ShowDateTime dateTime;

        /// <summary> takes the image and everything drawn on the display </summary>
        internal mli(Bitmap image, Display dsp)
        {
            created = DateTime.Now;
            setImage(image);
            calibration = dsp.usedCalibration;
            measures = new List<Laengenmessung>(dsp.allMeasures);
            twoPointMeasures = new List<Zweipunkt>(dsp.allTwoPointMeasures);
            angleMeasures = new List<Winkelmessung>(dsp.allAngleMeasures);
            areaMeasures = new List<Polygonmessung>(dsp.allAreaMeasures);
            circles = new List<Kreismessung>(dsp.allCircles);
            countings = new List<CountPoints>(dsp.allCountings);
            if (dsp.zaehlung != null && !countings.Contains(dsp.zaehlung)) countings.Add(dsp.zaehlung);
            annotations = new List<SingleAnnotation>(dsp.allAnnotations);
            arrows = new List<SingleArrow>(dsp.allArrows);
            skala = dsp.skala;
            dateTime = dsp.dateTime;
        }

        /// <summary> µm per pixel of the stored calibration, 0 without one </summary>
        internal double umPerPixel { get { return calibration != null ? calibration.MicrometerPerPixel : 0; } }

        internal void setImage(Bitmap image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                imageData = ms.ToArray();
            }
        }

        /// <summary> a new bitmap of the stored image </summary>
        internal Bitmap getImage()
        {
            using (MemoryStream ms = new MemoryStream(imageData))
            using (Image img = Image.FromStream(ms))
                return new Bitmap(img);
        }

        /// <summary> every drawing of a display: measurements, countings, annotations, scale, date </summary>
        internal static List<Distance> drawingsOf(Display dsp)
        {
            List<Distance> all = new List<Distance>();
            all.AddRange(dsp.allMeasures);
            all.AddRange(dsp.allTwoPointMeasures);
            all.AddRange(dsp.allAngleMeasures);
            all.AddRange(dsp.allAreaMeasures);
            all.AddRange(dsp.allCircles);
            all.AddRange(dsp.allCountings);
            if (dsp.zaehlung != null && !all.Contains(dsp.zaehlung)) all.Add(dsp.zaehlung);
            all.AddRange(dsp.allAnnotations);
            all.AddRange(dsp.allArrows);
            if (dsp.skala != null) all.Add(dsp.skala);
            if (dsp.dateTime != null) all.Add(dsp.dateTime);
            return all;
        }

        /// <summary> every drawing stored in this file </summary>
        internal List<Distance> drawings
        {
            get
            {
                List<Distance> all = new List<Distance>();
                all.AddRange(measures);
                all.AddRange(twoPointMeasures);
                all.AddRange(angleMeasures);
                all.AddRange(areaMeasures);
                all.AddRange(circles);
                all.AddRange(countings);
                all.AddRange(annotations);
                all.AddRange(arrows);
                if (skala != null) all.Add(skala);
                if (dateTime != null) all.Add(dateTime);
                return all;
            }
        }

        /// <summary> puts the calibration and all drawings back into the display (editable again) </summary>
        internal void restoreTo(Display dsp)
        {
            dsp.usedCalibration = calibration;
            dsp.allMeasures = new List<Laengenmessung>(measures);
            dsp.allTwoPointMeasures = new List<Zweipunkt>(twoPointMeasures);
            dsp.allAngleMeasures = new List<Winkelmessung>(angleMeasures);
            dsp.allAreaMeasures = new List<Polygonmessung>(areaMeasures);
            dsp.allCircles = new List<Kreismessung>(circles);
            dsp.allCountings = new List<CountPoints>(countings);
            dsp.allAnnotations = new List<SingleAnnotation>(annotations);
            dsp.allArrows = new List<SingleArrow>(arrows);
            dsp.skala = skala;
            if (dateTime != null && !dateTime.fixedTime.HasValue) dateTime.fixedTime = created;
            dsp.dateTime = dateTime;
            dsp.mliImage = this;
        }

        /// <summary> draws all stored drawings onto g in image coordinates (for an export with drawings) </summary>
        internal void drawAll(Graphics g, double umPerPixel, Form1.unit_of_length unit, bool showValues)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (Distance d in drawings)
                d.draw(g, 1f, umPerPixel, unit, false, showValues);
        }

        /// <summary> writes the file: first the preview (may be null), then this object </summary>
        internal void save(string path, mli_Preview preview)
        {
            if (preview != null) config = preview.config;
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, (object)preview ?? "none");
                bf.Serialize(fs, this);
            }
        }

        /// <summary> reads an mli file written by save() </summary>
        internal static mli load(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                BinaryFormatter bf = new BinaryFormatter();
                object first = bf.Deserialize(fs);
                if (first is mli) return (mli)first;
                return (mli)bf.Deserialize(fs);
            }
        }

        /// <summary> reads only the preview of an mli file (null if it has none) </summary>
        internal static mli_Preview loadPreview(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                return new BinaryFormatter().Deserialize(fs) as mli_Preview;
        }
    }
}
