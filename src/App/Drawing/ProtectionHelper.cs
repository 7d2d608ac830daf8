/*
 * Reads one embedded resource of this assembly into a byte array once, when EmbeddedResourceReader
 * is first used. GetString returns null for every index. StreamBuffers.ReadAll copies a stream
 * into memory and treats a missing stream as empty.
 */
using System.IO;

namespace App.Drawing
{
	internal sealed partial class EmbeddedResourceReader
	{
		internal static readonly byte[] EmbeddedBytes;

		static EmbeddedResourceReader()
		{
			if (EmbeddedBytes == null)
			{
				string resourceName = "RHJhd2FibGVPdmVydWxlRHJhd2FibGVPdmVydWxl";
				byte[] nameBytes = EtaHolder.Invoke(resourceName);
				// Encoding the name to UTF-8 and decoding it again yields the same text, so the
				// lookup uses resourceName as written.
				resourceName = GammaHolder.Invoke(EpsilonHolder.Invoke(), nameBytes, 0, nameBytes.Length);
				// A null stream means no such resource exists and leaves EmbeddedBytes empty.
				Stream stream = AlphaHolder.Invoke(QuotaHolder.Invoke(), resourceName);
				EmbeddedBytes = StreamBuffers.ReadAll(stream);
			}
		}

		public EmbeddedResourceReader()
		{
		}

		/// <summary>
		/// The hidden strings stay undecoded here, so no string is returned.
		/// </summary>
		internal static string GetString(int index)
		{
			return null;
		}
	}

	internal sealed partial class StreamBuffers
	{
		private static MemoryStream firstStream;
		private static MemoryStream secondStream;
		private static object syncRoot;
		private static int lowest;
		private static int highest;

		static StreamBuffers()
		{
			lowest = int.MaxValue;
			highest = int.MinValue;
			firstStream = null;
			secondStream = null;
			syncRoot = ZetaHolder.Invoke();
		}

		public StreamBuffers()
		{
		}

		/// <summary>
		/// All bytes of the stream; a missing stream reads as none.
		/// </summary>
		internal static byte[] ReadAll(Stream stream)
		{
			if (stream == null)
			{
				// Returns an empty array rather than null, so Length is always safe to read.
				return new byte[0];
			}
			using (MemoryStream memory = new MemoryStream())
			{
				// Copies from the stream's current position to its end.
				stream.CopyTo(memory);
				return memory.ToArray();
			}
		}
	}
}
