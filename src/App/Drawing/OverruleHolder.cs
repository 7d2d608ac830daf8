namespace App.Drawing
{
	public sealed class OverruleHolder
	{
		/// <summary>
		/// Static, so one overrule reference is shared by every holder instance.
		/// </summary>
		private static PolylineSegmentOverrule overrule;

		public OverruleHolder()
		{
		}
	}
}
