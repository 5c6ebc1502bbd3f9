using System;
using System.Drawing;

namespace mli_files
{
    /// <summary>
    /// A drawing made of points that are set with the mouse and whose end points (handles) can be
    /// dragged afterwards: lines, two-point distances, circles, angles, polygons, arrows and the
    /// calibration line.
    /// Creation: new X(firstPoint) holds the fixed first point and a floating last point;
    /// setLastPoint() moves the floating point with the mouse; addPoint() fixes it and returns
    /// true when the object is complete (for objects without a fixed number of points, such as
    /// the polygon, finish() completes it).
    /// </summary>
    [Serializable]
    public abstract class moveableObject : Distance
    {
        internal bool isComplete;

        /// <summary> number of points of the finished object; 0 = any number (ended by finish()) </summary>
        internal abstract int RequiredPoints { get; }

        protected moveableObject(PointF start)
        {
            Points.Add(start);
            Points.Add(start);
            isComplete = false;
        }

        /// <summary> moves the floating last point (while the object is created) </summary>
        internal void setLastPoint(PointF p)
        {
            if (isComplete) return;
            Points[Points.Count - 1] = p;
        }

        /// <summary> fixes the floating point at p; true when the object is complete </summary>
        internal bool addPoint(PointF p)
        {
            if (isComplete) return true;
            Points[Points.Count - 1] = p;
            if (RequiredPoints > 0 && Points.Count >= RequiredPoints)
            {
                isComplete = true;
                return true;
            }
            Points.Add(p);   // neuer schwebender Punkt
            return false;
        }

        /// <summary>
        /// Ends the creation (double click): drops the floating point of an open-ended object and
        /// double points; false if the object has too few points to be kept.
        /// </summary>
        internal bool finish()
        {
            if (!isComplete && Points.Count > 1 && RequiredPoints == 0)
                Points.RemoveAt(Points.Count - 1);
            for (int i = Points.Count - 1; i > 0; i--)
                if (dist(Points[i], Points[i - 1]) < 0.5) Points.RemoveAt(i);
            isComplete = true;
            return isValid;
        }

        /// <summary> enough distinct points to be kept as a drawing </summary>
        internal virtual bool isValid
        {
            get
            {
                if (Points.Count < (RequiredPoints > 0 ? RequiredPoints : 2)) return false;
                return Points.Count > 2 || dist(Points[0], Points[1]) >= 1;
            }
        }

        /// <summary> index of the handle (point) at p, -1 if none </summary>
        internal int hitHandle(PointF p, float zoom)
        {
            float tol = HitTolerance / zoom;
            for (int i = 0; i < Points.Count; i++)
                if (dist(p, Points[i]) <= tol) return i;
            return -1;
        }

        /// <summary> puts the point idx at p (dragging a handle) </summary>
        internal virtual void moveHandle(int idx, PointF p)
        {
            if (idx >= 0 && idx < Points.Count) Points[idx] = p;
        }
    }
}
