/*
 * Builds in-memory inputs for the image tests: SVG markup as a UTF-8 stream, and the bytes of a
 * minimal placeable WMF whose bounds and units per inch the caller picks.
 */
using System;
using System.IO;
using System.Text;

namespace Globalization.Tests
{
	internal static class TestData
	{
		public static Stream Svg(string xml) => new MemoryStream(Encoding.UTF8.GetBytes(xml));

		/// <summary>A placeable WMF holding only its end record, with the given bounds in units of 1/inch.</summary>
		public static byte[] PlaceableWmf(short width, short height, ushort inch)
		{
			var stream = new MemoryStream();
			var writer = new BinaryWriter(stream);
			// The caller's width, height and inch fill fixed slots among ten words, so
			// PlaceableWmf(1000, 500, 300) describes 1000 by 500 units at 300 per inch.
			ushort[] header = { 0xCDD7, 0x9AC6, 0, 0, 0, (ushort)width, (ushort)height, inch, 0, 0 };
			ushort checksum = 0;
			foreach (var word in header)
			{
				writer.Write(word);
				// The checksum is the XOR of all ten words written before it.
				checksum ^= word;
			}
			writer.Write(checksum);
			writer.Write((ushort)1); writer.Write((ushort)9); writer.Write((ushort)0x300);
			writer.Write(12u); writer.Write((ushort)0); writer.Write(3u); writer.Write((ushort)0);
			writer.Write(3u); writer.Write((ushort)0);
			return stream.ToArray();
		}
	}
}
