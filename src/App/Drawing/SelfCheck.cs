namespace App.Drawing
{
	internal sealed partial class GradientHolder
	{
		/// <summary>
		/// Each holder keeps a single static instance of its own type. Static fields start null
		/// until assigned, so any holder used before its instance is set sees null.
		/// </summary>
		protected internal static GradientHolder GradientInstance;
	}

	internal sealed partial class PsiHolder
	{
		protected internal static PsiHolder PsiInstance;
	}

	internal sealed partial class OmegaHolder
	{
		protected internal static OmegaHolder OmegaInstance;
	}

	internal sealed partial class ChiHolder
	{
		protected internal static ChiHolder ChiInstance;
	}

	internal sealed partial class AnchorHolder
	{
		protected internal static AnchorHolder AnchorInstance;
	}

	internal sealed partial class DimensionHolder
	{
		protected internal static DimensionHolder DimensionInstance;
	}

	internal sealed partial class HatchHolder
	{
		/// <summary>
		/// Internal rather than protected internal, but still visible across the whole assembly.
		/// </summary>
		internal static HatchHolder HatchInstance;
	}

	internal sealed partial class SplineHolder
	{
		protected internal static SplineHolder SplineInstance;
	}

	internal sealed partial class MeshHolder
	{
		protected internal static MeshHolder MeshInstance;
	}

	internal sealed partial class LeaderHolder
	{
		protected internal static LeaderHolder LeaderInstance;
	}

	internal sealed partial class FillHolder
	{
		internal static FillHolder FillInstance;
	}

	internal sealed partial class GridHolder
	{
		protected internal static GridHolder GridInstance;
	}

	internal sealed partial class DiskHolder
	{
		internal static DiskHolder DiskInstance;
	}

	internal sealed partial class EllipseHolder
	{
		protected internal static EllipseHolder EllipseInstance;
	}

	internal sealed partial class ChordHolder
	{
		internal static ChordHolder ChordInstance;
	}

	internal sealed partial class BezierHolder
	{
		internal static BezierHolder BezierInstance;
	}

	internal sealed partial class ArcHolder
	{
		protected internal static ArcHolder ArcInstance;
	}

	internal sealed partial class EtaHolder
	{
		internal static EtaHolder EtaInstance;
	}

	internal sealed partial class GammaHolder
	{
		protected internal static GammaHolder GammaInstance;
	}

	internal sealed partial class EpsilonHolder
	{
		internal static EpsilonHolder EpsilonInstance;
	}

	internal sealed partial class AlphaHolder
	{
		protected internal static AlphaHolder AlphaInstance;
	}

	internal sealed partial class QuotaHolder
	{
		internal static QuotaHolder QuotaInstance;
	}

	internal sealed partial class ZetaHolder
	{
		internal static ZetaHolder ZetaInstance;
	}
}
