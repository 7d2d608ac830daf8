/*
 * Loads OverruleHolder as the host would and checks that a three-vertex polyline is handed to the
 * geometry once, from vertex 0 over two segments, with the same points and disposed, while the
 * host draws it itself before Initialize and after Terminate.
 */
using App.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Xunit;

public class OverruleHolderTests
{
	[Fact]
	public void LoadedPluginDrawsThePolylineWholeWithoutMarkers()
	{
		Polyline polyline = new Polyline();
		polyline.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
		polyline.AddVertexAt(1, new Point2d(10, 0), 0, 0, 0);
		polyline.AddVertexAt(2, new Point2d(10, 5), 0, 0, 0);
		IExtensionApplication application = new OverruleHolder();
		WorldDraw before = new WorldDraw();
		Assert.False(before.Draw(polyline));

		application.Initialize();
		WorldDraw loaded = new WorldDraw();
		Assert.True(loaded.Draw(polyline));
		application.Terminate();

		var drawn = Assert.Single(loaded.Geometry.Drawn);
		// Three vertices make two segments, so the whole polyline is drawn.
		Assert.Equal((0, 2), (drawn.FromIndex, drawn.Segments));
		Assert.True(drawn.Value.IsDisposed);
		Assert.Equal(new[] { new Point2d(0, 0), new Point2d(10, 0), new Point2d(10, 5) }, new[] { drawn.Value.GetPoint2dAt(0), drawn.Value.GetPoint2dAt(1), drawn.Value.GetPoint2dAt(2) });
		WorldDraw after = new WorldDraw();
		Assert.False(after.Draw(polyline));
	}
}
