/*
 * Wraps single AutoCAD geometry calls, text-encoding calls and assembly-resource calls in static
 * Invoke methods, one per partial class, so callers reach each operation through a class name. The
 * polyline overrule uses the geometry holders to clone, count, sample and draw polylines, and to
 * build one short two-vertex polyline per segment. The encoding and assembly holders feed the
 * static constructor that loads an embedded resource. Each Invoke forwards its arguments and
 * returns the result without touching the static *Instance fields.
 */
using System.IO;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;

namespace App.Drawing
{
	internal sealed partial class CloneHolder
	{
		protected internal static CloneHolder CloneInstance;

		internal static object Invoke(Polyline polyline)
		{
			// Clone returns object, so callers cast it back to Polyline, and the copy is theirs to
			// dispose.
			return polyline.Clone();
		}
	}

	internal sealed partial class DrawHolder
	{
		protected internal static DrawHolder DrawInstance;

		internal static bool Invoke(WorldGeometry geometry, Polyline polyline, int fromIndex, int segments)
		{
			// Draws segments starting at vertex fromIndex; passing vertex count minus one covers
			// every segment of an open polyline, e.g. 4 vertices give 3 segments.
			return geometry.Polyline(polyline, fromIndex, segments);
		}
	}

	internal sealed partial class GeometryHolder
	{
		protected internal static GeometryHolder GeometryInstance;

		internal static WorldGeometry Invoke(WorldDraw wd)
		{
			return wd.Geometry;
		}
	}

	internal sealed partial class CountHolder
	{
		protected internal static CountHolder CountInstance;

		internal static int Invoke(Polyline polyline)
		{
			// An open polyline with n vertices has n-1 segments, which is why callers subtract one
			// from this count.
			return polyline.NumberOfVertices;
		}
	}

	internal sealed partial class AnchorHolder
	{
		protected internal static AnchorHolder AnchorInstance;

		internal static bool Invoke(string left, string right)
		{
			// Ordinal equality via ==, where null equals only null, so a non-null name compared
			// with null yields false.
			return left == right;
		}
	}

	internal sealed partial class DimensionHolder
	{
		protected internal static DimensionHolder DimensionInstance;

		internal static string Invoke(Polyline polyline)
		{
			return polyline.Layer;
		}
	}

	internal sealed partial class LineHolder
	{
		internal static LineHolder LineInstance;

		internal static Line Invoke(Point3d start, Point3d end)
		{
			return new Line(start, end);
		}
	}

	internal sealed partial class StartHolder
	{
		protected internal static StartHolder StartInstance;

		internal static Point3d Invoke(LineSegment3d segment)
		{
			return segment.StartPoint;
		}
	}

	internal sealed partial class SegmentHolder
	{
		protected internal static SegmentHolder SegmentInstance;

		internal static LineSegment3d Invoke(Polyline polyline, int index)
		{
			// The index is a segment index, valid from 0 to vertex count minus two on an open
			// polyline.
			return polyline.GetLineSegmentAt(index);
		}
	}

	internal sealed partial class EndHolder
	{
		protected internal static EndHolder EndInstance;

		internal static Point3d Invoke(LineSegment3d segment)
		{
			return segment.EndPoint;
		}
	}

	internal sealed partial class ScaleHolder
	{
		internal static ScaleHolder ScaleInstance;

		internal static Vector2d Invoke(double factor, Vector2d vector)
		{
			// Scales both components, e.g. 0.5 times (10,4) gives (5,2).
			return factor * vector;
		}
	}

	internal sealed partial class DeltaHolder
	{
		protected internal static DeltaHolder DeltaInstance;

		internal static Vector3d Invoke(Line line)
		{
			// Delta is end point minus start point, so its direction follows the segment.
			return line.Delta;
		}
	}

	internal sealed partial class OffsetHolder
	{
		internal static OffsetHolder OffsetInstance;

		internal static Point2d Invoke(Point2d point, Vector2d vector)
		{
			// Translates the point, e.g. (0,0) plus (5,2) gives (5,2).
			return point + vector;
		}
	}

	internal sealed partial class PointHolder
	{
		protected internal static PointHolder PointInstance;

		internal static Point2d Invoke(Polyline polyline, int index)
		{
			return polyline.GetPoint2dAt(index);
		}
	}

	internal sealed partial class AngleHolder
	{
		internal static AngleHolder AngleInstance;

		internal static double Invoke(ref Vector2d vector)
		{
			// Angle is measured counterclockwise from the X axis in radians, e.g. (0,5) gives π/2.
			return vector.Angle;
		}
	}

	internal sealed partial class PolylineHolder
	{
		internal static PolylineHolder PolylineInstance;

		internal static Polyline Invoke()
		{
			return new Polyline();
		}
	}

	internal sealed partial class AddVertexHolder
	{
		protected internal static AddVertexHolder AddVertexInstance;

		internal static void Invoke(Polyline polyline, int index, Point2d point, double bulge, double startWidth, double endWidth)
		{
			// A start width of 3 and an end width of 0 make the stroke taper to a point at the
			// second vertex.
			polyline.AddVertexAt(index, point, bulge, startWidth, endWidth);
		}
	}

	internal sealed partial class EtaHolder
	{
		internal static EtaHolder EtaInstance;

		internal static byte[] Invoke(string value)
		{
			return Encoding.UTF8.GetBytes(value);
		}
	}

	internal sealed partial class GammaHolder
	{
		protected internal static GammaHolder GammaInstance;

		internal static string Invoke(Encoding encoding, byte[] bytes, int index, int count)
		{
			// Decodes count bytes starting at index.
			return encoding.GetString(bytes, index, count);
		}
	}

	internal sealed partial class EpsilonHolder
	{
		internal static EpsilonHolder EpsilonInstance;

		internal static Encoding Invoke()
		{
			return Encoding.UTF8;
		}
	}

	internal sealed partial class AlphaHolder
	{
		protected internal static AlphaHolder AlphaInstance;

		internal static Stream Invoke(Assembly assembly, string name)
		{
			// Returns null when no resource has that name, and ReadAll maps that to an empty
			// array.
			return assembly.GetManifestResourceStream(name);
		}
	}

	internal sealed partial class QuotaHolder
	{
		internal static QuotaHolder QuotaInstance;

		internal static Assembly Invoke()
		{
			// The assembly that defines QuotaHolder, which is where the embedded resource is
			// looked up.
			return typeof(QuotaHolder).Assembly;
		}
	}

	internal sealed partial class ZetaHolder
	{
		internal static ZetaHolder ZetaInstance;

		internal static object Invoke()
		{
			// A fresh object gives StreamBuffers a private instance usable as a lock target.
			return new object();
		}
	}

	internal sealed partial class ConvertHolder
	{
		internal static Vector2d Invoke(Vector3d vector)
		{
			// Drops Z to work in the polyline's 2D plane, e.g. (3,4,7) becomes (3,4).
			return new Vector2d(vector.X, vector.Y);
		}
	}
}
