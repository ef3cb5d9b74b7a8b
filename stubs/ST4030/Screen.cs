// Stand-in for the ST4030 / ST4030A impulse winding tester, a device that can't be had here.
// This file draws the "screen" that :HCOPy:DATA? returns: a 160x120 24-bit BMP with colour bars,
// a grid and the last run's reference (yellow) and first pulse (green); monochrome gives grey.
using System;

namespace StandIn
{
    public static class Screen
    {
        public const int Width = 160, Height = 120;

        public static byte[] Bitmap(Instrument ins, bool colour)
        {
            var rgb = new byte[Width * Height * 3];
            Action<int, int, int, int, int> set = (x, y, r, g, b) =>
            {
                if (x < 0 || x >= Width || y < 0 || y >= Height) return;
                int o = (y * Width + x) * 3;
                rgb[o] = (byte)r; rgb[o + 1] = (byte)g; rgb[o + 2] = (byte)b;
            };
            int[][] bars = { new[] { 255, 255, 255 }, new[] { 255, 255, 0 }, new[] { 0, 255, 255 }, new[] { 0, 255, 0 },
                             new[] { 255, 0, 255 }, new[] { 255, 0, 0 }, new[] { 0, 0, 255 }, new[] { 0, 0, 0 } };
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                {
                    if (y < 20) { var c = bars[x * bars.Length / Width]; set(x, y, c[0], c[1], c[2]); }
                    else if (x % 20 == 0 || (y - 20) % 20 == 0) set(x, y, 70, 70, 70);
                    else set(x, y, 0, 0, 60);
                }
            // table number as a row of small squares, so the picture follows the state
            for (int i = 0; i < Math.Min(ins.TableSelected, 16); i++)
                for (int d = 0; d < 4; d++) { set(4 + i * 6 + d, 23, 255, 128, 0); set(4 + i * 6 + d, 24, 255, 128, 0); }
            Plot(ins.Reference, ins.Voltage, set, 255, 255, 0);
            if (ins.Waveforms != null && ins.Waveforms.Length > 0) Plot(ins.Waveforms[0], ins.Voltage, set, 0, 255, 0);

            // BMP: 14-byte file header, 40-byte info header, rows bottom-up in B,G,R order
            int stride = Width * 3, size = 54 + stride * Height;   // 480 bytes a row: no padding
            var bmp = new byte[size];
            Action<int, int> put32 = (at, v) => { bmp[at] = (byte)v; bmp[at + 1] = (byte)(v >> 8); bmp[at + 2] = (byte)(v >> 16); bmp[at + 3] = (byte)(v >> 24); };
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
            put32(2, size); put32(10, 54); put32(14, 40); put32(18, Width); put32(22, Height);
            bmp[26] = 1; bmp[28] = 24; put32(34, stride * Height); put32(38, 2835); put32(42, 2835);
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                {
                    int s = (y * Width + x) * 3, o = 54 + (Height - 1 - y) * stride + x * 3;
                    int r = rgb[s], g = rgb[s + 1], b = rgb[s + 2];
                    if (!colour) r = g = b = (299 * r + 587 * g + 114 * b) / 1000;
                    bmp[o] = (byte)b; bmp[o + 1] = (byte)g; bmp[o + 2] = (byte)r;
                }
            return bmp;
        }

        static void Plot(double[] v, double voltage, Action<int, int, int, int, int> set, int r, int g, int b)
        {
            if (v == null || v.Length == 0 || voltage <= 0) return;
            int mid = 20 + (Height - 20) / 2, half = (Height - 20) / 2 - 2;
            int last = mid;
            for (int x = 0; x < Width; x++)
            {
                double value = v[(int)((long)x * (v.Length - 1) / (Width - 1))];
                int y = mid - (int)Math.Max(-half, Math.Min(half, Math.Round(value / (1.5 * voltage) * half)));
                for (int k = Math.Min(y, x == 0 ? y : last); k <= Math.Max(y, x == 0 ? y : last); k++) set(x, k, r, g, b);
                last = y;
            }
        }
    }
}
