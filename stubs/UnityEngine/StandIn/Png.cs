// Stand-in for Unity's PNG encoder behind Texture2D.EncodeToPNG (not the engine): writes the texture's pixels as a real RGBA PNG.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine.StandIn
{
    internal static class Png
    {
        internal static byte[] Encode(Texture2D t)
        {
            int w = Math.Max(1, t.width), h = Math.Max(1, t.height);
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
                for (int y = h - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < w; x++) { Color32 c = t.GetPixel(x, y); z.WriteByte(c.r); z.WriteByte(c.g); z.WriteByte(c.b); z.WriteByte(c.a); }
                }
            var o = new MemoryStream();
            o.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            // The output is always 8-bit RGBA, whatever the texture format. Unity writes no alpha
            // for RGB24 and writes grayscale for single-channel formats.
            var ihdr = new byte[13]; Be(ihdr, 0, w); Be(ihdr, 4, h); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(o, "IHDR", ihdr); Chunk(o, "IDAT", raw.ToArray()); Chunk(o, "IEND", new byte[0]);
            return o.ToArray();
        }
        static void Be(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4]; Be(len, 0, data.Length); s.Write(len);
            var td = new byte[4 + data.Length]; for (int i = 0; i < 4; i++) td[i] = (byte)type[i]; Array.Copy(data, 0, td, 4, data.Length);
            s.Write(td);
            uint crc = 0xFFFFFFFF;
            foreach (var b in td) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1; }
            var c = new byte[4]; Be(c, 0, (int)~crc); s.Write(c);
        }
    }
}
