// Stand-in for MS Chart (System.Windows.Forms.DataVisualization), written for this project because
// Mono's copy is an empty shell. Colour lists of the palettes (chosen for this stand-in).
using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Maps each ChartColorPalette value to a fixed list of 8 or 10 colours through the switch in
    /// Colors. The static array itself is returned, not a copy, so writing into a result changes
    /// what every later call returns.
    /// </summary>
    internal static class ChartPalettes
    {
        private static readonly Color[] Bright =
        {
            Color.RoyalBlue, Color.ForestGreen, Color.Orange, Color.Crimson, Color.DarkViolet, Color.Teal,
            Color.Gold, Color.DeepPink, Color.SaddleBrown, Color.DimGray
        };

        private static readonly Color[] Grayscale =
        {
            Color.FromArgb(40, 40, 40), Color.FromArgb(90, 90, 90), Color.FromArgb(130, 130, 130),
            Color.FromArgb(165, 165, 165), Color.FromArgb(65, 65, 65), Color.FromArgb(110, 110, 110),
            Color.FromArgb(150, 150, 150), Color.FromArgb(185, 185, 185)
        };

        private static readonly Color[] Excel =
        {
            Color.FromArgb(70, 100, 170), Color.FromArgb(170, 70, 70), Color.FromArgb(130, 160, 80),
            Color.FromArgb(110, 80, 150), Color.FromArgb(60, 150, 175), Color.FromArgb(240, 145, 60),
            Color.FromArgb(140, 160, 200), Color.FromArgb(200, 140, 140)
        };

        private static readonly Color[] Light =
        {
            Color.LightSteelBlue, Color.PeachPuff, Color.PaleGreen, Color.Thistle, Color.LightSalmon,
            Color.PaleTurquoise, Color.Khaki, Color.LightPink
        };

        private static readonly Color[] Pastel =
        {
            Color.CornflowerBlue, Color.LightCoral, Color.MediumSeaGreen, Color.Plum, Color.SandyBrown,
            Color.CadetBlue, Color.DarkKhaki, Color.HotPink, Color.SteelBlue, Color.YellowGreen
        };

        private static readonly Color[] EarthTones =
        {
            Color.Sienna, Color.OliveDrab, Color.DarkGoldenrod, Color.Peru, Color.DarkOliveGreen,
            Color.RosyBrown, Color.Tan, Color.SaddleBrown, Color.DarkKhaki, Color.Chocolate
        };

        private static readonly Color[] SemiTransparent =
        {
            Color.FromArgb(150, Color.Red), Color.FromArgb(150, Color.Green), Color.FromArgb(150, Color.Blue),
            Color.FromArgb(150, Color.Orange), Color.FromArgb(150, Color.Purple), Color.FromArgb(150, Color.Teal),
            Color.FromArgb(150, Color.Olive), Color.FromArgb(150, Color.Gray)
        };

        private static readonly Color[] Berry =
        {
            Color.MediumVioletRed, Color.SlateBlue, Color.Purple, Color.Orchid, Color.DarkMagenta,
            Color.MediumPurple, Color.Indigo, Color.PaleVioletRed
        };

        private static readonly Color[] Chocolate =
        {
            Color.Chocolate, Color.SaddleBrown, Color.Peru, Color.Maroon, Color.Sienna, Color.BurlyWood,
            Color.Brown, Color.Tan, Color.RosyBrown, Color.DarkGoldenrod
        };

        private static readonly Color[] Fire =
        {
            Color.OrangeRed, Color.Gold, Color.Firebrick, Color.DarkOrange, Color.Crimson, Color.Goldenrod,
            Color.Red, Color.Coral
        };

        private static readonly Color[] SeaGreen =
        {
            Color.SeaGreen, Color.SteelBlue, Color.MediumAquamarine, Color.DarkCyan, Color.CadetBlue,
            Color.DarkSeaGreen, Color.Teal, Color.LightSeaGreen
        };

        private static readonly Color[] BrightPastel =
        {
            Color.FromArgb(80, 140, 230), Color.FromArgb(250, 170, 70), Color.FromArgb(220, 80, 60),
            Color.FromArgb(60, 170, 120), Color.FromArgb(150, 110, 200), Color.FromArgb(60, 190, 210),
            Color.FromArgb(240, 210, 90), Color.FromArgb(200, 120, 160)
        };

        /// <summary>The colours of a palette; None gives the BrightPastel list.</summary>
        public static Color[] Colors(ChartColorPalette palette)
        {
            switch (palette)
            {
                case ChartColorPalette.Bright: return Bright;
                case ChartColorPalette.Grayscale: return Grayscale;
                case ChartColorPalette.Excel: return Excel;
                case ChartColorPalette.Light: return Light;
                case ChartColorPalette.Pastel: return Pastel;
                case ChartColorPalette.EarthTones: return EarthTones;
                case ChartColorPalette.SemiTransparent: return SemiTransparent;
                case ChartColorPalette.Berry: return Berry;
                case ChartColorPalette.Chocolate: return Chocolate;
                case ChartColorPalette.Fire: return Fire;
                case ChartColorPalette.SeaGreen: return SeaGreen;
                // Besides None and BrightPastel, any number cast to ChartColorPalette outside the
                // declared values, such as 99, also lands here.
                default: return BrightPastel;
            }
        }
    }
}
