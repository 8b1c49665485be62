// Stand-in part: a PDFsharp font resolver over the installed DejaVu fonts (and WenQuanYi Zen Hei
// for Chinese text), used by the stand-in wherever it lays out text as PDF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace Aspose
{
    internal class Fonts : IFontResolver
    {
        const string Dir = "/usr/share/fonts/truetype/dejavu/";
        internal const string Cjk = "/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc";
        static readonly object sync = new object();
        static bool done;
        static readonly Dictionary<string, byte[]> cache = new Dictionary<string, byte[]>();

        internal static void Ensure()
        {
            lock (sync)
            {
                if (done) return;
                done = true;
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new Fonts();
            }
        }

        /// <summary>The family to ask for when a text holds characters DejaVu lacks.</summary>
        internal static string FamilyFor(string text)
        {
            if (text != null && File.Exists(Cjk))
                foreach (char c in text) if (c >= 0x2E80) return "WenQuanYi Zen Hei";
            return "DejaVu Sans";
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string f = (familyName ?? "").ToLowerInvariant();
            if (new[] { "wenquanyi", "hei", "song", "sim", "kai", "fang", "ming" }.Any(f.Contains) && File.Exists(Cjk))
                return new FontResolverInfo("wqy", isBold, isItalic);
            string b = f.Contains("mono") || f.Contains("courier") ? "DejaVuSansMono"
                : f.Contains("serif") && !f.Contains("sans") || f.Contains("times") ? "DejaVuSerif" : "DejaVuSans";
            bool serif = b == "DejaVuSerif";
            string face = b + (isBold && isItalic ? (serif ? "-BoldItalic" : "-BoldOblique")
                : isBold ? "-Bold" : isItalic ? (serif ? "-Italic" : "-Oblique") : "");
            return new FontResolverInfo(face);
        }

        public byte[] GetFont(string faceName)
        {
            lock (cache)
            {
                if (cache.TryGetValue(faceName, out var data)) return data;
                string path = faceName == "wqy" ? Cjk : Dir + faceName + ".ttf";
                if (!File.Exists(path)) path = Dir + "DejaVuSans.ttf";
                data = File.ReadAllBytes(path);
                if (faceName == "wqy") data = FirstFace(data);
                cache[faceName] = data;
                return data;
            }
        }

        // A .ttc holds several faces; hand PDFsharp the first one as a plain TrueType file.
        static byte[] FirstFace(byte[] ttc)
        {
            if (ttc.Length < 16 || ttc[0] != 't' || ttc[1] != 't' || ttc[2] != 'c' || ttc[3] != 'f') return ttc;
            int off = BE32(ttc, 12), n = BE16(ttc, off + 4);
            var tables = new List<int[]>();
            for (int i = 0; i < n; i++)
            {
                int r = off + 12 + 16 * i;
                tables.Add(new[] { r, BE32(ttc, r + 8), BE32(ttc, r + 12) });
            }
            int pos = 12 + 16 * n;
            int total = pos;
            foreach (var t in tables) total += (t[2] + 3) & ~3;
            var o = new byte[total];
            Array.Copy(ttc, off, o, 0, 12);
            foreach (var t in tables)
            {
                int r = 12 + 16 * tables.IndexOf(t);
                Array.Copy(ttc, t[0], o, r, 8);
                Put32(o, r + 8, pos);
                Put32(o, r + 12, t[2]);
                Array.Copy(ttc, t[1], o, pos, t[2]);
                pos += (t[2] + 3) & ~3;
            }
            return o;
        }

        static int BE32(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
        static int BE16(byte[] b, int i) => b[i] << 8 | b[i + 1];
        static void Put32(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
    }
}
