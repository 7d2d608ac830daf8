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

		/// <summary>
		/// Draws the polyline itself, then a marker for each segment only when the check below
		/// passes. Returning true reports drawing as complete for this entity.
		/// </summary>
		public override bool WorldDraw(Drawable drawable, WorldDraw wd)
		{
			var poly1 = (Polyline)drawable;
			using var pl = (Polyline)GradientHolder.Invoke(poly1);
			// The whole polyline, vertex 0 through count minus one, is drawn whether or not
			// markers follow.
			PsiHolder.Invoke(OmegaHolder.Invoke(wd), pl, 0, ChiHolder.Invoke(pl) - 1);
			if (AnchorHolder.Invoke(DimensionHolder.Invoke(pl), EmbeddedResourceReader.GetString(1)))
			{
				int num2 = 0;
				// Runs count minus one times, one marker per segment; polylines with fewer than
				// two vertices get no markers.
				while (num2 < ChiHolder.Invoke(poly1) - 1)
				{
					using Line line1 = HatchHolder.Invoke(SplineHolder.Invoke(MeshHolder.Invoke(poly1, num2)), LeaderHolder.Invoke(MeshHolder.Invoke(poly1, num2)));
					// The segment's vector is scaled by 0.5 before offsetting the vertex.
					Vector2d vector2d1 = FillHolder.Invoke(0.5, ConvertHolder.Invoke(GridHolder.Invoke(line1)));
					Point2d location1 = DiskHolder.Invoke(EllipseHolder.Invoke(poly1, num2), vector2d1);
					// Marker end lies 15 drawing units from its start, along the direction taken
					// from the scaled vector.
					Point2d point = PolarPoint(location1, ChordHolder.Invoke(ref vector2d1), 15d);
					using Polyline polyline = BezierHolder.Invoke();
					// Two vertices, index 0 and 1, so each marker is a single segment.
					ArcHolder.Invoke(polyline, 0, location1, 0d, 3d, 0d);
					ArcHolder.Invoke(polyline, 1, point, 0d, 3d, 0d);
					PsiHolder.Invoke(OmegaHolder.Invoke(wd), polyline, 0, ChiHolder.Invoke(polyline) - 1);
					num2++;
				}
			}
			return true;
		}

		private static Point2d PolarPoint(Point2d basePoint, double angle, double distance)
		{
			return new Point2d(basePoint.X + distance * Math.Cos(angle), basePoint.Y + distance * Math.Sin(angle));
		}
	}
}
