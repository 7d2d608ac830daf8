// Stand-in for AutoCAD's managed API, which no registry serves: only the members that the plug-in
// and examples/Host call, own code doing the real work. It renders nothing; the real host would.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
	public struct Point2d
	{
		public Point2d(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; }
		public double Y { get; }

		public static Point2d operator +(Point2d point, Vector2d vector)
		{
			return new Point2d(point.X + vector.X, point.Y + vector.Y);
		}
	}

	public struct Vector2d
	{
		public Vector2d(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; }
		public double Y { get; }

		// Radians from the x axis, 0 to 2π.
		public double Angle
		{
			get
			{
				double angle = Math.Atan2(Y, X);
				return angle < 0 ? angle + 2 * Math.PI : angle;
			}
		}

		public static Vector2d operator *(double factor, Vector2d vector)
		{
			return new Vector2d(factor * vector.X, factor * vector.Y);
		}
	}

	public struct Point3d
	{
		/// <summary>
		/// Point3d here drops the z argument and has no Z property, unlike AutoCAD's Point3d, which
		/// keeps z; Vector3d here likewise takes and keeps only x and y.
		/// </summary>
		public Point3d(double x, double y, double z)
		{
			X = x;
			Y = y;
		}

		public double X { get; }
		public double Y { get; }
	}

	public struct Vector3d
	{
		public Vector3d(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; }
		public double Y { get; }
	}

	public sealed class LineSegment3d
	{
		public LineSegment3d(Point3d startPoint, Point3d endPoint)
		{
			StartPoint = startPoint;
			EndPoint = endPoint;
		}

		public Point3d StartPoint { get; }
		public Point3d EndPoint { get; }
	}
}

namespace Autodesk.AutoCAD.DatabaseServices
{
	public class Polyline : Drawable
	{
		private List<Point2d> points = new List<Point2d>();

		// "0" is the host's default layer.
		public string Layer { get; set; } = "0";

		public int NumberOfVertices
		{
			get
			{
				return points.Count;
			}
		}

		/// <summary>
		/// Only the point is stored in this stub, so bulge and both widths are ignored, unlike
		/// AutoCAD, which keeps them on the vertex.
		/// </summary>
		public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth)
		{
			points.Insert(index, point);
		}

		public Point2d GetPoint2dAt(int index)
		{
			return points[index];
		}

		public LineSegment3d GetLineSegmentAt(int index)
		{
			return new LineSegment3d(new Point3d(points[index].X, points[index].Y, 0), new Point3d(points[index + 1].X, points[index + 1].Y, 0));
		}

		public override object Clone()
		{
			Polyline copy = (Polyline)base.Clone();
			copy.points = new List<Point2d>(points);
			return copy;
		}
	}

	public class Line : Drawable
	{
		public Line(Point3d start, Point3d end)
		{
			Delta = new Vector3d(end.X - start.X, end.Y - start.Y);
		}

		public Vector3d Delta { get; }
	}
}

namespace Autodesk.AutoCAD.GraphicsInterface
{
	public class Drawable : RXObject
	{
	}

	public abstract class DrawableOverrule : Overrule
	{
		public virtual bool WorldDraw(Drawable drawable, WorldDraw wd)
		{
			return false;
		}
	}

	public class WorldGeometry
	{
		// Each polyline handed over, with its first vertex and number of segments to draw.
		public List<(Autodesk.AutoCAD.DatabaseServices.Polyline Value, int FromIndex, int Segments)> Drawn { get; } = new List<(Autodesk.AutoCAD.DatabaseServices.Polyline, int, int)>();

		// False: the drawing was not aborted.
		public bool Polyline(Autodesk.AutoCAD.DatabaseServices.Polyline value, int fromIndex, int segments)
		{
			Drawn.Add((value, fromIndex, segments));
			return false;
		}
	}

	public class WorldDraw
	{
		public WorldGeometry Geometry { get; } = new WorldGeometry();

		// The host's part: while overruling is on, the first drawable overrule added for the
		// drawable's class draws it. False: the host would draw it itself.
		public bool Draw(Drawable drawable)
		{
			if (Overrule.Overruling && Overrule.Added.TryGetValue(drawable.GetType(), out List<Overrule> overrules))
			{
				foreach (Overrule overrule in overrules)
				{
					if (overrule is DrawableOverrule drawableOverrule)
					{
						return drawableOverrule.WorldDraw(drawable, this);
					}
				}
			}
			return false;
		}
	}
}

namespace Autodesk.AutoCAD.Runtime
{
	public interface IExtensionApplication
	{
		void Initialize();
		void Terminate();
	}

	public sealed class RXClass
	{
		internal RXClass(Type type)
		{
			Type = type;
		}

		internal Type Type { get; }
	}

	public class RXObject : IDisposable
	{
		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			IsDisposed = true;
		}

		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		public static RXClass GetClass(Type type)
		{
			return new RXClass(type);
		}
	}

	public abstract class Overrule : RXObject
	{
		internal static readonly Dictionary<Type, List<Overrule>> Added = new Dictionary<Type, List<Overrule>>();

		public static bool Overruling { get; set; }

		public static void AddOverrule(RXClass targetClass, Overrule overrule, bool addAtLast)
		{
			if (!Added.TryGetValue(targetClass.Type, out List<Overrule> overrules))
			{
				Added[targetClass.Type] = overrules = new List<Overrule>();
			}
			overrules.Insert(addAtLast ? overrules.Count : 0, overrule);
		}

		public static void RemoveOverrule(RXClass targetClass, Overrule overrule)
		{
			Added[targetClass.Type].Remove(overrule);
		}
	}
}
