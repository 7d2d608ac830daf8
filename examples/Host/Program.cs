// Stand-in for AutoCAD's part as host: loads the plug-in, draws one polyline built from the
// arguments (a layer, then vertices as x,y) and prints what the plug-in handed to the geometry.
using System;
using System.Globalization;
using System.Linq;
using App.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
IExtensionApplication application = new OverruleHolder();
application.Initialize();
Polyline polyline = new Polyline();
polyline.Layer = args[0];
for (int index = 1; index < args.Length; index++)
{
	double[] xy = args[index].Split(',').Select(double.Parse).ToArray();
	polyline.AddVertexAt(index - 1, new Point2d(xy[0], xy[1]), 0d, 0d, 0d);
}
WorldDraw worldDraw = new WorldDraw();
Console.WriteLine($"drawn by the plug-in: {worldDraw.Draw(polyline)}");
foreach (var drawn in worldDraw.Geometry.Drawn)
{
	var vertices = Enumerable.Range(0, drawn.Value.NumberOfVertices).Select(drawn.Value.GetPoint2dAt);
	Console.WriteLine($"{string.Join(" ", vertices.Select(point => $"{point.X},{point.Y}"))} from {drawn.FromIndex}, {drawn.Segments} segments");
}
application.Terminate();
