/*
 * Takes over drawing of every Polyline. It first draws a clone of the polyline. If the polyline's
 * layer equals string 1 from EmbeddedResourceReader, it also draws a 15-unit tapered stroke from
 * each segment's midpoint in that segment's direction.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using Line = Autodesk.AutoCAD.DatabaseServices.Line;

namespace App.Drawing
{
	public class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}

	internal sealed partial class PolylineSegmentOverrule : DrawableOverrule
	{
		public PolylineSegmentOverrule()
		{
		}

		public override bool WorldDraw(Drawable drawable, WorldDraw wd)
		{
			var source = (Polyline)drawable;
			using var copy = (Polyline)CloneHolder.Invoke(source);
			DrawHolder.Invoke(GeometryHolder.Invoke(wd), copy, 0, CountHolder.Invoke(copy) - 1);
			// GetString returns null here, so this branch runs only when the layer name itself
			// compares equal to null.
			if (AnchorHolder.Invoke(DimensionHolder.Invoke(copy), EmbeddedResourceReader.GetString(1)))
			{
				int index = 0;
				while (index < CountHolder.Invoke(source) - 1)
				{
					using Line line = LineHolder.Invoke(StartHolder.Invoke(SegmentHolder.Invoke(source, index)), EndHolder.Invoke(SegmentHolder.Invoke(source, index)));
					Vector2d halfSegment = ScaleHolder.Invoke(0.5, ConvertHolder.Invoke(DeltaHolder.Invoke(line)));
					// The segment's start vertex plus half its delta, e.g. segment (0,0)-(10,4)
					// gives midpoint (5,2).
					Point2d midpoint = OffsetHolder.Invoke(PointHolder.Invoke(source, index), halfSegment);
					// Points 15 units onward along the segment's own direction.
					Point2d point = PolarPoint(midpoint, AngleHolder.Invoke(ref halfSegment), 15d);
					using Polyline polyline = PolylineHolder.Invoke();
					AddVertexHolder.Invoke(polyline, 0, midpoint, 0d, 3d, 0d);
					AddVertexHolder.Invoke(polyline, 1, point, 0d, 3d, 0d);
					DrawHolder.Invoke(GeometryHolder.Invoke(wd), polyline, 0, CountHolder.Invoke(polyline) - 1);
					index++;
				}
			}
			// Returning true tells AutoCAD no viewport-dependent drawing is needed.
			return true;
		}

		private static Point2d PolarPoint(Point2d basePoint, double angle, double distance)
		{
			// Polar offset, e.g. base (5,2), angle 0, distance 15 gives (20,2).
			return new Point2d(basePoint.X + distance * Math.Cos(angle), basePoint.Y + distance * Math.Sin(angle));
		}
	}
}
