/*
 * AutoCAD calls Initialize when loading this module and Terminate on unload; together they attach
 * one shared overrule to all Polyline drawing and then detach it.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace App.Drawing
{
	public sealed class OverruleHolder : IExtensionApplication
	{
		private static PolylineSegmentOverrule overrule;

		public OverruleHolder()
		{
		}

		public void Initialize()
		{
			overrule = new PolylineSegmentOverrule();
			Overrule.AddOverrule(RXObject.GetClass(typeof(Polyline)), overrule, false);
			// Registered overrules take effect only while global overruling is on.
			Overrule.Overruling = true;
		}

		public void Terminate()
		{
			Overrule.RemoveOverrule(RXObject.GetClass(typeof(Polyline)), overrule);
		}
	}
}
