/*
 * Supplies fully opaque named colors as static properties, each of which builds a new WPF Color
 * from fixed red, green and blue bytes. It also converts colors to and from brushes, packed
 * integers, hex strings and names. ColorFromString resolves a name by finding one of these
 * properties through reflection, so a public static Color property added here can be parsed by its
 * name with no other change. AllColors builds a list of name and color pairs on its first call,
 * under a lock, and gives that same cached list to every later caller. The brush and string
 * conversions return Colors.Black for null, unknown or malformed input instead of reporting an
 * error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Media;
namespace ZalriLia.Chart.Infrastructure.Helpers
{
    /// <summary>
    /// All members are static, including the cached list behind AllColors, so every caller in the
    /// process shares that cache and its lock. The nested ColorEntity type is the element type of
    /// that list.
    /// </summary>
    public class ColorHelper
    {
        /// <summary>
        /// Every named-color getter below follows one pattern. It calls Color.FromArgb with alpha
        /// byte.MaxValue and three fixed channel bytes, and it returns the struct by value. Each
        /// read therefore yields an independent opaque color, and changing the returned value never
        /// changes what the next read gives. GetColor can invoke these getters by name, so renaming
        /// a property changes which strings ColorFromString accepts.
        /// </summary>
        public static Color AliceBlue
        {
            get
            {
                // FromArgb takes alpha first and then red, green and blue. In every property here
                // the first argument is byte.MaxValue (255), so none of these colors is
                // transparent.
                Color aliceBlue = Color.FromArgb(byte.MaxValue, (byte)240, (byte)248, byte.MaxValue);
                return aliceBlue;
            }
        }

        public static Color AntiqueWhite
        {
            get
            {
                Color antiqueWhite = Color.FromArgb(byte.MaxValue, (byte)250, (byte)235, (byte)215);
                return antiqueWhite;
            }
        }

        /// <summary>
        /// Aqua has the same channels as Cyan (0, 255, 255), so comparing the two returned values
        /// gives equality even though their names differ.
        /// </summary>
        public static Color Aqua
        {
            get
            {
                Color aqua = Color.FromArgb(byte.MaxValue, (byte)0, byte.MaxValue, byte.MaxValue);
                return aqua;
            }
        }

        public static Color Aquamarine
        {
            get
            {
                Color aquamarine = Color.FromArgb(byte.MaxValue, (byte)127, byte.MaxValue, (byte)212);
                return aquamarine;
            }
        }

        public static Color Azure
        {
            get
            {
                Color azure = Color.FromArgb(byte.MaxValue, (byte)240, byte.MaxValue, byte.MaxValue);
                return azure;
            }
        }

        public static Color Beige
        {
            get
            {
                Color beige = Color.FromArgb(byte.MaxValue, (byte)245, (byte)245, (byte)220);
                return beige;
            }
        }

        public static Color Bisque
        {
            get
            {
                Color bisque = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)228, (byte)196);
                return bisque;
            }
        }

        /// <summary>
        /// Black has the same channels as the Colors.Black fallback that the parsing and brush
        /// helpers return. By value alone, a caller cannot tell a successful parse of "Black" from
        /// a failed parse.
        /// </summary>
        public static Color Black
        {
            get
            {
                // Because alpha is 255 here, IsEmptyColor returns false for Black; only the
                // all-zero default Color counts as empty.
                Color black = Color.FromArgb(byte.MaxValue, (byte)0, (byte)0, (byte)0);
                return black;
            }
        }

        public static Color BlanchedAlmond
        {
            get
            {
                Color blanchedAlmond = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)235, (byte)205);
                return blanchedAlmond;
            }
        }

        public static Color Blue
        {
            get
            {
                Color blue = Color.FromArgb(byte.MaxValue, (byte)0, (byte)0, byte.MaxValue);
                return blue;
            }
        }

        public static Color BlueViolet
        {
            get
            {
                Color blueViolet = Color.FromArgb(byte.MaxValue, (byte)138, (byte)43, (byte)226);
                return blueViolet;
            }
        }

        public static Color Brown
        {
            get
            {
                Color brown = Color.FromArgb(byte.MaxValue, (byte)165, (byte)42, (byte)42);
                return brown;
            }
        }

        public static Color BurlyWood
        {
            get
            {
                Color burlyWood = Color.FromArgb(byte.MaxValue, (byte)222, (byte)184, (byte)135);
                return burlyWood;
            }
        }

        public static Color CadetBlue
        {
            get
            {
                Color cadetBlue = Color.FromArgb(byte.MaxValue, (byte)95, (byte)158, (byte)160);
                return cadetBlue;
            }
        }

        public static Color Chartreuse
        {
            get
            {
                Color chartreuse = Color.FromArgb(byte.MaxValue, (byte)127, byte.MaxValue, (byte)0);
                return chartreuse;
            }
        }

        public static Color Chocolate
        {
            get
            {
                Color chocolate = Color.FromArgb(byte.MaxValue, (byte)210, (byte)105, (byte)30);
                return chocolate;
            }
        }

        public static Color Coral
        {
            get
            {
                Color coral = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)127, (byte)80);
                return coral;
            }
        }

        public static Color CornflowerBlue
        {
            get
            {
                Color cornflowerBlue = Color.FromArgb(byte.MaxValue, (byte)100, (byte)149, (byte)237);
                return cornflowerBlue;
            }
        }

        public static Color Cornsilk
        {
            get
            {
                Color cornsilk = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)248, (byte)220);
                return cornsilk;
            }
        }

        public static Color Crimson
        {
            get
            {
                Color crimson = Color.FromArgb(byte.MaxValue, (byte)220, (byte)20, (byte)60);
                return crimson;
            }
        }

        /// <summary>
        /// Cyan duplicates Aqua. In AllColors, Aqua is listed first, so a search of that list by
        /// color value finds the Aqua entry before the Cyan one.
        /// </summary>
        public static Color Cyan
        {
            get
            {
                Color cyan = Color.FromArgb(byte.MaxValue, (byte)0, byte.MaxValue, byte.MaxValue);
                return cyan;
            }
        }

        public static Color DarkBlue
        {
            get
            {
                Color darkBlue = Color.FromArgb(byte.MaxValue, (byte)0, (byte)0, (byte)139);
                return darkBlue;
            }
        }

        public static Color DarkCyan
        {
            get
            {
                Color darkCyan = Color.FromArgb(byte.MaxValue, (byte)0, (byte)139, (byte)139);
                return darkCyan;
            }
        }

        public static Color DarkGoldenrod
        {
            get
            {
                Color darkGoldenrod = Color.FromArgb(byte.MaxValue, (byte)184, (byte)134, (byte)11);
                return darkGoldenrod;
            }
        }

        /// <summary>
        /// DarkGray (169) is lighter than Gray (128) in every channel, so the name does not order
        /// these two by lightness. ColorIsDark returns false for DarkGray.
        /// </summary>
        public static Color DarkGray
        {
            get
            {
                // 0.3*169 + 0.59*169 + 0.11*169 is about 169, which is above the 127.5 threshold
                // in ColorIsDark.
                Color darkGray = Color.FromArgb(byte.MaxValue, (byte)169, (byte)169, (byte)169);
                return darkGray;
            }
        }

        public static Color DarkGreen
        {
            get
            {
                Color darkGreen = Color.FromArgb(byte.MaxValue, (byte)0, (byte)100, (byte)0);
                return darkGreen;
            }
        }

        public static Color DarkKhaki
        {
            get
            {
                Color darkKhaki = Color.FromArgb(byte.MaxValue, (byte)189, (byte)183, (byte)107);
                return darkKhaki;
            }
        }

        public static Color DarkMagenta
        {
            get
            {
                Color darkMagenta = Color.FromArgb(byte.MaxValue, (byte)139, (byte)0, (byte)139);
                return darkMagenta;
            }
        }

        public static Color DarkOliveGreen
        {
            get
            {
                Color darkOliveGreen = Color.FromArgb(byte.MaxValue, (byte)85, (byte)107, (byte)47);
                return darkOliveGreen;
            }
        }

        public static Color DarkOrange
        {
            get
            {
                Color darkOrange = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)140, (byte)0);
                return darkOrange;
            }
        }

        public static Color DarkOrchid
        {
            get
            {
                Color darkOrchid = Color.FromArgb(byte.MaxValue, (byte)153, (byte)50, (byte)204);
                return darkOrchid;
            }
        }

        public static Color DarkRed
        {
            get
            {
                Color darkRed = Color.FromArgb(byte.MaxValue, (byte)139, (byte)0, (byte)0);
                return darkRed;
            }
        }

        public static Color DarkSalmon
        {
            get
            {
                Color darkSalmon = Color.FromArgb(byte.MaxValue, (byte)233, (byte)150, (byte)122);
                return darkSalmon;
            }
        }

        public static Color DarkSeaGreen
        {
            get
            {
                Color darkSeaGreen = Color.FromArgb(byte.MaxValue, (byte)143, (byte)188, (byte)139);
                return darkSeaGreen;
            }
        }

        public static Color DarkSlateBlue
        {
            get
            {
                Color darkSlateBlue = Color.FromArgb(byte.MaxValue, (byte)72, (byte)61, (byte)139);
                return darkSlateBlue;
            }
        }

        public static Color DarkSlateGray
        {
            get
            {
                Color darkSlateGray = Color.FromArgb(byte.MaxValue, (byte)47, (byte)79, (byte)79);
                return darkSlateGray;
            }
        }

        public static Color DarkTurquoise
        {
            get
            {
                Color darkTurquoise = Color.FromArgb(byte.MaxValue, (byte)0, (byte)206, (byte)209);
                return darkTurquoise;
            }
        }

        public static Color DarkViolet
        {
            get
            {
                Color darkViolet = Color.FromArgb(byte.MaxValue, (byte)148, (byte)0, (byte)211);
                return darkViolet;
            }
        }

        public static Color DeepPink
        {
            get
            {
                Color deepPink = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)20, (byte)147);
                return deepPink;
            }
        }

        public static Color DeepSkyBlue
        {
            get
            {
                Color deepSkyBlue = Color.FromArgb(byte.MaxValue, (byte)0, (byte)191, byte.MaxValue);
                return deepSkyBlue;
            }
        }

        /// <summary>
        /// DimGray is a worked case for ColorIsDark: 0.3*105 + 0.59*105 + 0.11*105 is about 105,
        /// which is not above 127.5, so the color counts as dark.
        /// </summary>
        public static Color DimGray
        {
            get
            {
                Color dimGray = Color.FromArgb(byte.MaxValue, (byte)105, (byte)105, (byte)105);
                return dimGray;
            }
        }

        public static Color DodgerBlue
        {
            get
            {
                Color dodgerBlue = Color.FromArgb(byte.MaxValue, (byte)30, (byte)144, byte.MaxValue);
                return dodgerBlue;
            }
        }

        public static Color Firebrick
        {
            get
            {
                Color firebrick = Color.FromArgb(byte.MaxValue, (byte)178, (byte)34, (byte)34);
                return firebrick;
            }
        }

        public static Color FloralWhite
        {
            get
            {
                Color floralWhite = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)250, (byte)240);
                return floralWhite;
            }
        }

        public static Color ForestGreen
        {
            get
            {
                Color forestGreen = Color.FromArgb(byte.MaxValue, (byte)34, (byte)139, (byte)34);
                return forestGreen;
            }
        }

        /// <summary>
        /// Fuchsia duplicates Magenta (255, 0, 255). AllColors lists Fuchsia before Magenta, so a
        /// search of the list by value finds Fuchsia first.
        /// </summary>
        public static Color Fuchsia
        {
            get
            {
                Color fuchsia = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)0, byte.MaxValue);
                return fuchsia;
            }
        }

        public static Color Gainsboro
        {
            get
            {
                Color gainsboro = Color.FromArgb(byte.MaxValue, (byte)220, (byte)220, (byte)220);
                return gainsboro;
            }
        }

        public static Color GhostWhite
        {
            get
            {
                Color ghostWhite = Color.FromArgb(byte.MaxValue, (byte)248, (byte)248, byte.MaxValue);
                return ghostWhite;
            }
        }

        public static Color Gold
        {
            get
            {
                Color gold = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)215, (byte)0);
                return gold;
            }
        }

        public static Color Goldenrod
        {
            get
            {
                Color goldenrod = Color.FromArgb(byte.MaxValue, (byte)218, (byte)165, (byte)32);
                return goldenrod;
            }
        }
        /// <summary>
        /// Gray sits just above the ColorIsDark threshold. The weighted sum is 38.4 + 75.52 +
        /// 14.08, about 128, which is above 127.5, so Gray is not dark.
        /// </summary>
        public static Color Gray
        {
            get
            {
                Color gray = Color.FromArgb(byte.MaxValue, (byte)128, (byte)128, (byte)128);
                return gray;
            }
        }
        /// <summary>
        /// Green uses 128 in the green channel, while Lime uses 255. The full-intensity green is
        /// the Lime property, not Green.
        /// </summary>
        public static Color Green
        {
            get
            {
                Color green = Color.FromArgb(byte.MaxValue, (byte)0, (byte)128, (byte)0);
                return green;
            }
        }
        public static Color GreenYellow
        {
            get
            {
                Color greenYellow = Color.FromArgb(byte.MaxValue, (byte)173, byte.MaxValue, (byte)47);
                return greenYellow;
            }
        }
        public static Color Honeydew
        {
            get
            {
                Color honeydew = Color.FromArgb(byte.MaxValue, (byte)240, byte.MaxValue, (byte)240);
                return honeydew;
            }
        }
        public static Color HotPink
        {
            get
            {
                Color hotPink = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)105, (byte)180);
                return hotPink;
            }
        }
        public static Color IndianRed
        {
            get
            {
                Color indianRed = Color.FromArgb(byte.MaxValue, (byte)205, (byte)92, (byte)92);
                return indianRed;
            }
        }
        public static Color Indigo
        {
            get
            {
                Color indigo = Color.FromArgb(byte.MaxValue, (byte)75, (byte)0, (byte)130);
                return indigo;
            }
        }
        public static Color Ivory
        {
            get
            {
                Color ivory = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)240);
                return ivory;
            }
        }
        public static Color Khaki
        {
            get
            {
                Color khaki = Color.FromArgb(byte.MaxValue, (byte)240, (byte)230, (byte)140);
                return khaki;
            }
        }
        public static Color Lavender
        {
            get
            {
                Color lavender = Color.FromArgb(byte.MaxValue, (byte)230, (byte)230, (byte)250);
                return lavender;
            }
        }
        public static Color LavenderBlush
        {
            get
            {
                Color lavenderBlush = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)240, (byte)245);
                return lavenderBlush;
            }
        }
        public static Color LawnGreen
        {
            get
            {
                Color lawnGreen = Color.FromArgb(byte.MaxValue, (byte)124, (byte)252, (byte)0);
                return lawnGreen;
            }
        }
        public static Color LemonChiffon
        {
            get
            {
                Color lemonChiffon = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)250, (byte)205);
                return lemonChiffon;
            }
        }
        public static Color LightBlue
        {
            get
            {
                Color lightBlue = Color.FromArgb(byte.MaxValue, (byte)173, (byte)216, (byte)230);
                return lightBlue;
            }
        }
        public static Color LightCoral
        {
            get
            {
                Color lightCoral = Color.FromArgb(byte.MaxValue, (byte)240, (byte)128, (byte)128);
                return lightCoral;
            }
        }
        public static Color LightCyan
        {
            get
            {
                Color lightCyan = Color.FromArgb(byte.MaxValue, (byte)224, byte.MaxValue, byte.MaxValue);
                return lightCyan;
            }
        }
        public static Color LightGoldenrodYellow
        {
            get
            {
                Color lightGoldenrodYellow = Color.FromArgb(byte.MaxValue, (byte)250, (byte)250, (byte)210);
                return lightGoldenrodYellow;
            }
        }
        public static Color LightGray
        {
            get
            {
                Color lightGray = Color.FromArgb(byte.MaxValue, (byte)211, (byte)211, (byte)211);
                return lightGray;
            }
        }
        public static Color LightGreen
        {
            get
            {
                Color lightGreen = Color.FromArgb(byte.MaxValue, (byte)144, (byte)238, (byte)144);
                return lightGreen;
            }
        }
        public static Color LightPink
        {
            get
            {
                Color lightPink = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)182, (byte)193);
                return lightPink;
            }
        }
        public static Color LightSalmon
        {
            get
            {
                Color lightSalmon = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)160, (byte)122);
                return lightSalmon;
            }
        }
        public static Color LightSeaGreen
        {
            get
            {
                Color lightSeaGreen = Color.FromArgb(byte.MaxValue, (byte)32, (byte)178, (byte)170);
                return lightSeaGreen;
            }
        }
        public static Color LightSkyBlue
        {
            get
            {
                Color lightSkyBlue = Color.FromArgb(byte.MaxValue, (byte)135, (byte)206, (byte)250);
                return lightSkyBlue;
            }
        }
        public static Color LightSlateGray
        {
            get
            {
                Color lightSlateGray = Color.FromArgb(byte.MaxValue, (byte)119, (byte)136, (byte)153);
                return lightSlateGray;
            }
        }
        public static Color LightSteelBlue
        {
            get
            {
                Color lightSteelBlue = Color.FromArgb(byte.MaxValue, (byte)176, (byte)196, (byte)222);
                return lightSteelBlue;
            }
        }
        public static Color LightYellow
        {
            get
            {
                Color lightYellow = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)224);
                return lightYellow;
            }
        }
        /// <summary>
        /// Lime is pure green at full intensity. InverseColor turns it into (255, 0, 255), the
        /// channels of Fuchsia and Magenta.
        /// </summary>
        public static Color Lime
        {
            get
            {
                Color lime = Color.FromArgb(byte.MaxValue, (byte)0, byte.MaxValue, (byte)0);
                return lime;
            }
        }
        public static Color LimeGreen
        {
            get
            {
                Color limeGreen = Color.FromArgb(byte.MaxValue, (byte)50, (byte)205, (byte)50);
                return limeGreen;
            }
        }
        public static Color Linen
        {
            get
            {
                Color linen = Color.FromArgb(byte.MaxValue, (byte)250, (byte)240, (byte)230);
                return linen;
            }
        }
        /// <summary>
        /// Magenta duplicates Fuchsia; see Fuchsia for how the pair appears in AllColors.
        /// </summary>
        public static Color Magenta
        {
            get
            {
                Color magenta = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)0, byte.MaxValue);
                return magenta;
            }
        }
        public static Color Maroon
        {
            get
            {
                Color maroon = Color.FromArgb(byte.MaxValue, (byte)128, (byte)0, (byte)0);
                return maroon;
            }
        }
        public static Color MediumAquamarine
        {
            get
            {
                Color mediumAquamarine = Color.FromArgb(byte.MaxValue, (byte)102, (byte)205, (byte)170);
                return mediumAquamarine;
            }
        }
        public static Color MediumBlue
        {
            get
            {
                Color mediumBlue = Color.FromArgb(byte.MaxValue, (byte)0, (byte)0, (byte)205);
                return mediumBlue;
            }
        }
        public static Color MediumOrchid
        {
            get
            {
                Color mediumOrchid = Color.FromArgb(byte.MaxValue, (byte)186, (byte)85, (byte)211);
                return mediumOrchid;
            }
        }
        public static Color MediumPurple
        {
            get
            {
                Color mediumPurple = Color.FromArgb(byte.MaxValue, (byte)147, (byte)112, (byte)219);
                return mediumPurple;
            }
        }
        public static Color MediumSeaGreen
        {
            get
            {
                Color mediumSeaGreen = Color.FromArgb(byte.MaxValue, (byte)60, (byte)179, (byte)113);
                return mediumSeaGreen;
            }
        }
        public static Color MediumSlateBlue
        {
            get
            {
                Color mediumSlateBlue = Color.FromArgb(byte.MaxValue, (byte)123, (byte)104, (byte)238);
                return mediumSlateBlue;
            }
        }
        public static Color MediumSpringGreen
        {
            get
            {
                Color mediumSpringGreen = Color.FromArgb(byte.MaxValue, (byte)0, (byte)250, (byte)154);
                return mediumSpringGreen;
            }
        }
        public static Color MediumTurquoise
        {
            get
            {
                Color mediumTurquoise = Color.FromArgb(byte.MaxValue, (byte)72, (byte)209, (byte)204);
                return mediumTurquoise;
            }
        }
        public static Color MediumVioletRed
        {
            get
            {
                Color mediumVioletRed = Color.FromArgb(byte.MaxValue, (byte)199, (byte)21, (byte)133);
                return mediumVioletRed;
            }
        }
        public static Color MidnightBlue
        {
            get
            {
                Color midnightBlue = Color.FromArgb(byte.MaxValue, (byte)25, (byte)25, (byte)112);
                return midnightBlue;
            }
        }
        public static Color MintCream
        {
            get
            {
                Color mintCream = Color.FromArgb(byte.MaxValue, (byte)245, byte.MaxValue, (byte)250);
                return mintCream;
            }
        }
        public static Color MistyRose
        {
            get
            {
                Color mistyRose = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)228, (byte)225);
                return mistyRose;
            }
        }
        public static Color Moccasin
        {
            get
            {
                Color moccasin = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)228, (byte)181);
                return moccasin;
            }
        }
        public static Color NavajoWhite
        {
            get
            {
                Color navajoWhite = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)222, (byte)173);
                return navajoWhite;
            }
        }
        public static Color Navy
        {
            get
            {
                Color navy = Color.FromArgb(byte.MaxValue, (byte)0, (byte)0, (byte)128);
                return navy;
            }
        }
        public static Color OldLace
        {
            get
            {
                Color oldLace = Color.FromArgb(byte.MaxValue, (byte)253, (byte)245, (byte)230);
                return oldLace;
            }
        }
        public static Color Olive
        {
            get
            {
                Color olive = Color.FromArgb(byte.MaxValue, (byte)128, (byte)128, (byte)0);
                return olive;
            }
        }
        public static Color OliveDrab
        {
            get
            {
                Color oliveDrab = Color.FromArgb(byte.MaxValue, (byte)107, (byte)142, (byte)35);
                return oliveDrab;
            }
        }
        /// <summary>
        /// Orange is a worked case for InverseColor: (255, 165, 0) becomes (255-255, 255-165,
        /// 255-0) = (0, 90, 255), and alpha stays 255.
        /// </summary>
        public static Color Orange
        {
            get
            {
                Color orange = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)165, (byte)0);
                return orange;
            }
        }
        public static Color OrangeRed
        {
            get
            {
                Color orangeRed = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)69, (byte)0);
                return orangeRed;
            }
        }
        public static Color Orchid
        {
            get
            {
                Color orchid = Color.FromArgb(byte.MaxValue, (byte)218, (byte)112, (byte)214);
                return orchid;
            }
        }
        public static Color PaleGoldenrod
        {
            get
            {
                Color paleGoldenrod = Color.FromArgb(byte.MaxValue, (byte)238, (byte)232, (byte)170);
                return paleGoldenrod;
            }
        }
        public static Color PaleGreen
        {
            get
            {
                Color paleGreen = Color.FromArgb(byte.MaxValue, (byte)152, (byte)251, (byte)152);
                return paleGreen;
            }
        }
        public static Color PaleTurquoise
        {
            get
            {
                Color paleTurquoise = Color.FromArgb(byte.MaxValue, (byte)175, (byte)238, (byte)238);
                return paleTurquoise;
            }
        }
        public static Color PaleVioletRed
        {
            get
            {
                Color paleVioletRed = Color.FromArgb(byte.MaxValue, (byte)219, (byte)112, (byte)147);
                return paleVioletRed;
            }
        }
        public static Color PapayaWhip
        {
            get
            {
                Color papayaWhip = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)239, (byte)213);
                return papayaWhip;
            }
        }
        public static Color PeachPuff
        {
            get
            {
                Color peachPuff = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)218, (byte)185);
                return peachPuff;
            }
        }
        public static Color Peru
        {
            get
            {
                Color peru = Color.FromArgb(byte.MaxValue, (byte)205, (byte)133, (byte)63);
                return peru;
            }
        }
        public static Color Pink
        {
            get
            {
                Color pink = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)192, (byte)203);
                return pink;
            }
        }
        public static Color Plum
        {
            get
            {
                Color plum = Color.FromArgb(byte.MaxValue, (byte)221, (byte)160, (byte)221);
                return plum;
            }
        }
        public static Color PowderBlue
        {
            get
            {
                Color powderBlue = Color.FromArgb(byte.MaxValue, (byte)176, (byte)224, (byte)230);
                return powderBlue;
            }
        }
        public static Color Purple
        {
            get
            {
                Color purple = Color.FromArgb(byte.MaxValue, (byte)128, (byte)0, (byte)128);
                return purple;
            }
        }
        /// <summary>
        /// Red is a worked case for ColorToInt. The bytes are written as B=0, G=0, R=255, A=255 and
        /// then read back as the little-endian int 0xFFFF0000, which is -65536.
        /// ColorFromInt(-65536) gives Red back.
        /// </summary>
        public static Color Red
        {
            get
            {
                Color red = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)0, (byte)0);
                return red;
            }
        }
        public static Color RosyBrown
        {
            get
            {
                Color rosyBrown = Color.FromArgb(byte.MaxValue, (byte)188, (byte)143, (byte)143);
                return rosyBrown;
            }
        }
        public static Color RoyalBlue
        {
            get
            {
                Color royalBlue = Color.FromArgb(byte.MaxValue, (byte)65, (byte)105, (byte)225);
                return royalBlue;
            }
        }
        public static Color SaddleBrown
        {
            get
            {
                Color saddleBrown = Color.FromArgb(byte.MaxValue, (byte)139, (byte)69, (byte)19);
                return saddleBrown;
            }
        }
        public static Color Salmon
        {
            get
            {
                Color salmon = Color.FromArgb(byte.MaxValue, (byte)250, (byte)128, (byte)114);
                return salmon;
            }
        }
        public static Color SandyBrown
        {
            get
            {
                Color sandyBrown = Color.FromArgb(byte.MaxValue, (byte)244, (byte)164, (byte)96);
                return sandyBrown;
            }
        }
        public static Color SeaGreen
        {
            get
            {
                Color seaGreen = Color.FromArgb(byte.MaxValue, (byte)46, (byte)139, (byte)87);
                return seaGreen;
            }
        }
        public static Color SeaShell
        {
            get
            {
                Color seaShell = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)245, (byte)238);
                return seaShell;
            }
        }
        public static Color Sienna
        {
            get
            {
                Color sienna = Color.FromArgb(byte.MaxValue, (byte)160, (byte)82, (byte)45);
                return sienna;
            }
        }
        public static Color Silver
        {
            get
            {
                Color silver = Color.FromArgb(byte.MaxValue, (byte)192, (byte)192, (byte)192);
                return silver;
            }
        }
        public static Color SkyBlue
        {
            get
            {
                Color skyBlue = Color.FromArgb(byte.MaxValue, (byte)135, (byte)206, (byte)235);
                return skyBlue;
            }
        }
        public static Color SlateBlue
        {
            get
            {
                Color slateBlue = Color.FromArgb(byte.MaxValue, (byte)106, (byte)90, (byte)205);
                return slateBlue;
            }
        }
        public static Color SlateGray
        {
            get
            {
                Color slateGray = Color.FromArgb(byte.MaxValue, (byte)112, (byte)128, (byte)144);
                return slateGray;
            }
        }
        public static Color Snow
        {
            get
            {
                Color snow = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)250, (byte)250);
                return snow;
            }
        }
        public static Color SpringGreen
        {
            get
            {
                Color springGreen = Color.FromArgb(byte.MaxValue, (byte)0, byte.MaxValue, (byte)127);
                return springGreen;
            }
        }
        public static Color SteelBlue
        {
            get
            {
                Color steelBlue = Color.FromArgb(byte.MaxValue, (byte)70, (byte)130, (byte)180);
                return steelBlue;
            }
        }
        public static Color Tan
        {
            get
            {
                Color tan = Color.FromArgb(byte.MaxValue, (byte)210, (byte)180, (byte)140);
                return tan;
            }
        }
        public static Color Teal
        {
            get
            {
                Color teal = Color.FromArgb(byte.MaxValue, (byte)0, (byte)128, (byte)128);
                return teal;
            }
        }
        public static Color Thistle
        {
            get
            {
                Color thistle = Color.FromArgb(byte.MaxValue, (byte)216, (byte)191, (byte)216);
                return thistle;
            }
        }
        public static Color Tomato
        {
            get
            {
                Color tomato = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte)99, (byte)71);
                return tomato;
            }
        }
        public static Color Turquoise
        {
            get
            {
                Color turquoise = Color.FromArgb(byte.MaxValue, (byte)64, (byte)224, (byte)208);
                return turquoise;
            }
        }
        public static Color Violet
        {
            get
            {
                Color violet = Color.FromArgb(byte.MaxValue, (byte)238, (byte)130, (byte)238);
                return violet;
            }
        }
        public static Color Wheat
        {
            get
            {
                Color wheat = Color.FromArgb(byte.MaxValue, (byte)245, (byte)222, (byte)179);
                return wheat;
            }
        }
        /// <summary>
        /// White is all 255. InverseColor turns it into Black, and ColorIsDark returns false for it
        /// because the weighted sum is about 255.
        /// </summary>
        public static Color White
        {
            get
            {
                Color white = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
                return white;
            }
        }
        /// <summary>
        /// WhiteSmoke against White is a worked case for ColorIsContrasting. The differences are 10
        /// + 10 + 10 = 30, which is not above 40, so they do not count as contrasting.
        /// </summary>
        public static Color WhiteSmoke
        {
            get
            {
                Color whiteSmoke = Color.FromArgb(byte.MaxValue, (byte)245, (byte)245, (byte)245);
                return whiteSmoke;
            }
        }
        public static Color Yellow
        {
            get
            {
                Color yellow = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)0);
                return yellow;
            }
        }
        public static Color YellowGreen
        {
            get
            {
                Color yellowGreen = Color.FromArgb(byte.MaxValue, (byte)154, (byte)205, (byte)50);
                return yellowGreen;
            }
        }

        /// <summary>
        /// Tests for the struct's default value: alpha and all three channels zero. A transparent
        /// color with any nonzero channel, or any opaque color such as Black, is not treated as
        /// empty.
        /// </summary>
        public static bool IsEmptyColor(Color color)
        {
            return color.A == 0 && color.R == 0 && color.G == 0 && color.B == 0;
        }
        /// <summary>
        /// Reads the color of a solid brush and returns Colors.Black when no brush is given. The
        /// logic matches GetBrushColor, so either method gives the same result for the same input.
        /// </summary>
        public static Color ColorFromBrush(SolidColorBrush brush)
        {
            Color color1;
            // A null brush gives Black instead of a null-reference failure, so callers can pass an
            // unset brush property directly.
            if (brush == null)
                color1 = Colors.Black;
            else
                color1 = brush.Color;
            return color1;
        }

        /// <summary>
        /// Serves only as the lock target for AllColors. It is private and static, so no outside
        /// code can lock on it, and every call shares the same lock. GetObjectValue returns a plain
        /// object instance unchanged.
        /// </summary>
        private static object monitorObject = RuntimeHelpers.GetObjectValue(new object());
        /// <summary>
        /// Stays null until the first AllColors call builds the list. After that it holds the one
        /// list that every call returns. It is read and written only inside the lock on
        /// monitorObject.
        /// </summary>
        private static List<ColorEntity> colors;

        /// <summary>
        /// Returns the shared list of ColorEntity pairs, building it on the first call only. Every
        /// call returns the same List instance, so an Add, Remove or field change made by one
        /// caller is seen by all later callers. Callers that need a private copy must make one
        /// themselves.
        /// </summary>
        public static List<ColorEntity> AllColors()
        {
            List<ColorEntity> colorEntityList;
            // The lock makes two first calls on different threads wait for each other. Only one of
            // them builds and stores the list, and both return that same instance.
            lock (monitorObject)
            {
                // After the first call, this branch skips the build and hands back the cached
                // reference.
                if (colors != null)
                {
                    colorEntityList = colors;
                }
                else
                {
                    // Each entry pairs a property's current value with a name literal written to
                    // match that property's name. Passing an entry's aName to ColorFromString
                    // therefore returns that entry's color. The list opens with Black, White and
                    // the grays and keeps the order written here.
                    colorEntityList = new List<ColorEntity>
                                          {
                                              new ColorEntity(Black, "Black"),
                                              new ColorEntity(White, "White"),
                                              new ColorEntity(DarkGray, "DarkGray"),
                                              new ColorEntity(DimGray, "DimGray"),
                                              new ColorEntity(Gainsboro, "Gainsboro"),
                                              new ColorEntity(Gray, "Gray"),
                                              new ColorEntity(LightGray, "LightGray"),
                                              new ColorEntity(Silver, "Silver"),
                                              new ColorEntity(WhiteSmoke, "WhiteSmoke"),
                                              new ColorEntity(Maroon, "Maroon"),
                                              new ColorEntity(Red, "Red"),
                                              new ColorEntity(DarkRed, "DarkRed"),
                                              new ColorEntity(Brown, "Brown"),
                                              new ColorEntity(Firebrick, "Firebrick"),
                                              new ColorEntity(IndianRed, "IndianRed"),
                                              new ColorEntity(Snow, "Snow"),
                                              new ColorEntity(LightCoral, "LightCoral"),
                                              new ColorEntity(RosyBrown, "RosyBrown"),
                                              new ColorEntity(MistyRose, "MistyRose"),
                                              new ColorEntity(Salmon, "Salmon"),
                                              new ColorEntity(Tomato, "Tomato"),
                                              new ColorEntity(DarkSalmon, "DarkSalmon"),
                                              new ColorEntity(Coral, "Coral"),
                                              new ColorEntity(OrangeRed, "OrangeRed"),
                                              new ColorEntity(LightSalmon, "LightSalmon"),
                                              new ColorEntity(Sienna, "Sienna"),
                                              new ColorEntity(SeaShell, "SeaShell"),
                                              new ColorEntity(SaddleBrown, "SaddleBrown"),
                                              new ColorEntity(Chocolate, "Chocolate"),
                                              new ColorEntity(SandyBrown, "SandyBrown"),
                                              new ColorEntity(PeachPuff, "PeachPuff"),
                                              new ColorEntity(Peru, "Peru"),
                                              new ColorEntity(Linen, "Linen"),
                                              new ColorEntity(Bisque, "Bisque"),
                                              new ColorEntity(DarkOrange, "DarkOrange"),
                                              new ColorEntity(BurlyWood, "BurlyWood"),
                                              new ColorEntity(AntiqueWhite, "AntiqueWhite"),
                                              new ColorEntity(Tan, "Tan"),
                                              new ColorEntity(NavajoWhite, "NavajoWhite"),
                                              new ColorEntity(BlanchedAlmond, "BlanchedAlmond"),
                                              new ColorEntity(PapayaWhip, "PapayaWhip"),
                                              new ColorEntity(Moccasin, "Moccasin"),
                                              new ColorEntity(Orange, "Orange"),
                                              new ColorEntity(Wheat, "Wheat"),
                                              new ColorEntity(OldLace, "OldLace"),
                                              new ColorEntity(FloralWhite, "FloralWhite"),
                                              new ColorEntity(DarkGoldenrod, "DarkGoldenrod"),
                                              new ColorEntity(Goldenrod, "Goldenrod"),
                                              new ColorEntity(Cornsilk, "Cornsilk"),
                                              new ColorEntity(Gold, "Gold"),
                                              new ColorEntity(Khaki, "Khaki"),
                                              new ColorEntity(LemonChiffon, "LemonChiffon"),
                                              new ColorEntity(PaleGoldenrod, "PaleGoldenrod"),
                                              new ColorEntity(DarkKhaki, "DarkKhaki"),
                                              new ColorEntity(LightGoldenrodYellow, "LightGoldenrodYellow"),
                                              new ColorEntity(Olive, "Olive"),
                                              new ColorEntity(Yellow, "Yellow"),
                                              new ColorEntity(Ivory, "Ivory"),
                                              new ColorEntity(Beige, "Beige"),
                                              new ColorEntity(LightYellow, "LightYellow"),
                                              new ColorEntity(OliveDrab, "OliveDrab"),
                                              new ColorEntity(YellowGreen, "YellowGreen"),
                                              new ColorEntity(DarkOliveGreen, "DarkOliveGreen"),
                                              new ColorEntity(GreenYellow, "GreenYellow"),
                                              new ColorEntity(Chartreuse, "Chartreuse"),
                                              new ColorEntity(LawnGreen, "LawnGreen"),
                                              new ColorEntity(DarkSeaGreen, "DarkSeaGreen"),
                                              new ColorEntity(LightGreen, "LightGreen"),
                                              new ColorEntity(Lime, "Lime"),
                                              new ColorEntity(ForestGreen, "ForestGreen"),
                                              new ColorEntity(DarkGreen, "DarkGreen"),
                                              new ColorEntity(PaleGreen, "PaleGreen"),
                                              new ColorEntity(Green, "Green"),
                                              new ColorEntity(LimeGreen, "LimeGreen"),
                                              new ColorEntity(Honeydew, "Honeydew"),
                                              new ColorEntity(SeaGreen, "SeaGreen"),
                                              new ColorEntity(MediumSeaGreen, "MediumSeaGreen"),
                                              new ColorEntity(SpringGreen, "SpringGreen"),
                                              new ColorEntity(MintCream, "MintCream"),
                                              new ColorEntity(MediumSpringGreen, "MediumSpringGreen"),
                                              new ColorEntity(MediumAquamarine, "MediumAquamarine"),
                                              new ColorEntity(Aquamarine, "Aquamarine"),
                                              new ColorEntity(Turquoise, "Turquoise"),
                                              new ColorEntity(LightSeaGreen, "LightSeaGreen"),
                                              new ColorEntity(MediumTurquoise, "MediumTurquoise"),
                                              new ColorEntity(Aqua, "Aqua"),
                                              new ColorEntity(DarkSlateGray, "DarkSlateGray"),
                                              new ColorEntity(Cyan, "Cyan"),
                                              new ColorEntity(Teal, "Teal"),
                                              new ColorEntity(PaleTurquoise, "PaleTurquoise"),
                                              new ColorEntity(Azure, "Azure"),
                                              new ColorEntity(DarkCyan, "DarkCyan"),
                                              new ColorEntity(LightCyan, "LightCyan"),
                                              new ColorEntity(DarkTurquoise, "DarkTurquoise"),
                                              new ColorEntity(CadetBlue, "CadetBlue"),
                                              new ColorEntity(PowderBlue, "PowderBlue"),
                                              new ColorEntity(LightBlue, "LightBlue"),
                                              new ColorEntity(DeepSkyBlue, "DeepSkyBlue"),
                                              new ColorEntity(SkyBlue, "SkyBlue"),
                                              new ColorEntity(LightSkyBlue, "LightSkyBlue"),
                                              new ColorEntity(SteelBlue, "SteelBlue"),
                                              new ColorEntity(AliceBlue, "AliceBlue"),
                                              new ColorEntity(DodgerBlue, "DodgerBlue"),
                                              new ColorEntity(LightSlateGray, "LightSlateGray"),
                                              new ColorEntity(SlateGray, "SlateGray"),
                                              new ColorEntity(LightSteelBlue, "LightSteelBlue"),
                                              new ColorEntity(CornflowerBlue, "CornflowerBlue"),
                                              new ColorEntity(RoyalBlue, "RoyalBlue"),
                                              new ColorEntity(GhostWhite, "GhostWhite"),
                                              new ColorEntity(MidnightBlue, "MidnightBlue"),
                                              new ColorEntity(DarkBlue, "DarkBlue"),
                                              new ColorEntity(Navy, "Navy"),
                                              new ColorEntity(Blue, "Blue"),
                                              new ColorEntity(MediumBlue, "MediumBlue"),
                                              new ColorEntity(Lavender, "Lavender"),
                                              new ColorEntity(SlateBlue, "SlateBlue"),
                                              new ColorEntity(DarkSlateBlue, "DarkSlateBlue"),
                                              new ColorEntity(MediumSlateBlue, "MediumSlateBlue"),
                                              new ColorEntity(MediumPurple, "MediumPurple"),
                                              new ColorEntity(BlueViolet, "BlueViolet"),
                                              new ColorEntity(Indigo, "Indigo"),
                                              new ColorEntity(DarkOrchid, "DarkOrchid"),
                                              new ColorEntity(DarkViolet, "DarkViolet"),
                                              new ColorEntity(MediumOrchid, "MediumOrchid"),
                                              new ColorEntity(Violet, "Violet"),
                                              new ColorEntity(Thistle, "Thistle"),
                                              new ColorEntity(Fuchsia, "Fuchsia"),
                                              new ColorEntity(DarkMagenta, "DarkMagenta"),
                                              new ColorEntity(Purple, "Purple"),
                                              new ColorEntity(Plum, "Plum"),
                                              new ColorEntity(Magenta, "Magenta"),
                                              new ColorEntity(Orchid, "Orchid"),
                                              new ColorEntity(MediumVioletRed, "MediumVioletRed"),
                                              new ColorEntity(DeepPink, "DeepPink"),
                                              new ColorEntity(HotPink, "HotPink"),
                                              new ColorEntity(LavenderBlush, "LavenderBlush"),
                                              new ColorEntity(PaleVioletRed, "PaleVioletRed"),
                                              new ColorEntity(Crimson, "Crimson"),
                                              new ColorEntity(Pink, "Pink"),
                                              new ColorEntity(LightPink, "LightPink")
                                          };
                    // The list is stored before the lock is released, so every later call sees the
                    // same instance.
                    colors = colorEntityList;
                }
            }

            // The cached list is returned as it is; no copy is made.
            return colorEntityList;
        }

        /// <summary>
        /// Pairs a color with its display name as two public fields. Instances are created in
        /// AllColors, and the constructor is internal, so code outside this assembly can read and
        /// change entries but cannot create new ones.
        /// </summary>
        public class ColorEntity
        {
            /// <summary>
            /// These are public fields, not properties. A caller can overwrite them on entries in
            /// the shared AllColors list, and the change then shows for every later AllColors
            /// caller.
            /// </summary>
            public Color aColor;
            public string aName;
            
            /// <summary>
            /// The constructor copies both values as given. A null name is not rejected here.
            /// </summary>
            internal ColorEntity(Color theColor, string theName)
            {
                aColor = theColor;
                aName = theName;
            }

        }

        /// <summary>
        /// Unpacks an int laid out as AARRGGBB: alpha in bits 24 to 31, red in 16 to 23, green in 8
        /// to 15 and blue in 0 to 7. It is the inverse of ColorToInt. For example, 0xFF00FF00 gives
        /// A=255, R=0, G=255, B=0. An int with no high byte set, such as 0x00FF00, gives alpha 0, a
        /// fully transparent color.
        /// </summary>
        public static Color ColorFromInt(int rgbVal)
        {
            // Shift binds tighter than bitwise AND, so each channel is (rgbVal >> n) & 255. A
            // negative rgbVal shifts arithmetically and fills with ones, but the mask keeps only
            // the wanted byte. -65536 therefore still gives A=255 and R=255.
            return new Color
                       {
                           R = (byte) ((int) rgbVal >> 16 & (int) byte.MaxValue),
                           G = (byte) ((int) rgbVal >> 8 & (int) byte.MaxValue),
                           B = (byte) (rgbVal & (int) byte.MaxValue),
                           A = (byte) ((int) rgbVal >> 24 & (int) byte.MaxValue)
                       };
        }
        /// <summary>
        /// Parses a color from text in one of three forms: "#RRGGBB" (seven characters, alpha
        /// forced to 255), "#AARRGGBB" (nine characters), or a property name of this class matched
        /// without regard to case. A null input, a "#" string of any other length, bad hex digits
        /// or an unknown name each give Colors.Black.
        /// </summary>
        public static Color ColorFromString(string aColor)
        {
            // Black is the starting value, so every branch that does not assign a result falls
            // through to it. This includes "#" strings whose length is neither 7 nor 9.
            var result = Colors.Black;
            if (aColor != null)
            {
                // A leading "#" sends the text to hex parsing. Examples: "#FF0000" gives opaque
                // red with alpha 255, and "#80FF0000" gives red with alpha 128. Any text without a
                // leading "#" goes to the name lookup in GetColor, so "red" and "RED" both give
                // the Red property.
                if (aColor.StartsWith("#"))
                {
                    // Length decides the format, and the contents are checked only afterwards.
                    // "#12345" (six characters) returns Black without any digit check, while
                    // "#GG0000" reaches CreateColor and fails there, also giving Black.
                    if (aColor.Length == 7)
                        result = CreateColor(byte.MaxValue, aColor);
                    else if (aColor.Length == 9)
                        result = CreateColor(aColor);
                }
                else
                    result = GetColor(aColor);
            }
            // Result is Black unless one of the branches replaced it.
            return result;
        }

        /// <summary>
        /// Unpacks an int with red in the lowest byte and blue in bits 16 to 23. This is the
        /// reverse of the layout ColorFromInt reads. The top byte is ignored and alpha is always
        /// 255. For example, 0x0000FF gives opaque red, and 0xFF0000 gives opaque blue.
        /// </summary>
        public static Color ColorFromVBInt(int rgbVal)
        {
            return new Color
                       {
                           B = (byte) ((int) rgbVal >> 16 & (int) byte.MaxValue),
                           G = (byte) ((int) rgbVal >> 8 & (int) byte.MaxValue),
                           R = (byte) (rgbVal & (int) byte.MaxValue),
                           A = byte.MaxValue
                       };
        }

        /// <summary>
        /// Two colors count as contrasting when the sum of the absolute red, green and blue
        /// differences is above 40; alpha plays no part. The sum ranges from 0 to 765. For example,
        /// White against Gainsboro gives 35 + 35 + 35 = 105, so it is contrasting, while a sum of
        /// exactly 40 is not.
        /// </summary>
        public static bool ColorIsContrasting(Color aColor, Color BackColor)
        {
            // Each term is at most 255, so the sum is at most 765 and the checked context cannot
            // overflow here.
            int num = checked(Math.Abs((int) aColor.R - (int) BackColor.R) + Math.Abs((int) aColor.G - (int) BackColor.G) + Math.Abs((int) aColor.B - (int) BackColor.B));
            return num > 40;
        }
        
        /// <summary>
        /// Computes a weighted brightness of 0.3 R + 0.59 G + 0.11 B. The weights add up to 1.0, so
        /// the result lies between 0 and 255, and a color counts as dark when that value is 127.5
        /// or below. Alpha is ignored, so a fully transparent black still counts as dark.
        /// </summary>
        public static bool ColorIsDark(Color aColor)
        {
            double num = 0.3 * (double) aColor.R + 0.59 * (double) aColor.G + 0.11 * (double) aColor.B;
            // The negated greater-than makes a brightness of exactly 127.5 count as dark. Black
            // (0) is dark, and Gray (about 128) is not.
            return !(num > 127.5);
        }
        /// <summary>
        /// Packs a color into an int as AARRGGBB by writing four bytes to a memory stream and
        /// reading them back as one Int32. The result equals (A &lt;&lt; 24) | (R &lt;&lt; 16) | (G
        /// &lt;&lt; 8) | B. ColorFromInt reverses it. Any color with alpha 128 or above gives a
        /// negative int, such as Red giving -65536.
        /// </summary>
        public static int ColorToInt(Color aColor)
        {
            // The writer and the reader wrap the same stream, so the reader sees what the writer
            // put there. Disposing them releases the stream when the method returns.
            using (var memoryStream = new MemoryStream())
            {
                using (var binaryWriter = new BinaryWriter((Stream)memoryStream))
                {
                    using (var binaryReader = new BinaryReader((Stream)memoryStream))
                    {
                        // The order is blue, green, red, alpha. BinaryReader reads an Int32 as
                        // little-endian, so the first byte written becomes the lowest byte.
                        // Writing in a different order would move the channels within the
                        // resulting int.
                        binaryWriter.Write(aColor.B);
                        binaryWriter.Write(aColor.G);
                        binaryWriter.Write(aColor.R);
                        binaryWriter.Write(aColor.A);
                        // After four one-byte writes the position is 4. Without rewinding to 0,
                        // ReadInt32 would find no bytes left and fail at the end of the stream.
                        memoryStream.Position = 0L;
                        return binaryReader.ReadInt32();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces each of red, green and blue with 255 minus its value and keeps alpha as it is.
        /// For example, (A=128, 255, 165, 0) becomes (A=128, 0, 90, 255). Applying the method twice
        /// returns the original color.
        /// </summary>
        public static Color InverseColor(Color aColor)
        {
            // A byte ranges from 0 to 255, so 255 minus it always fits in a byte and the checked
            // conversions cannot overflow.
            Color result = checked (Color.FromArgb(aColor.A, (byte)(byte.MaxValue - (int)aColor.R), (byte)(byte.MaxValue - (int)aColor.G), (byte)(byte.MaxValue - (int)aColor.B)));
            return result;
        }
        
        /// <summary>
        /// Returns a "#RRGGBB" string by dropping the alpha pair from the "#AARRGGBB" text that WPF
        /// produces for these sRGB colors. For example, Red's "#FFFF0000" becomes "#FF0000". Alpha
        /// is lost, and passing the result back to ColorFromString gives an opaque color.
        /// </summary>
        public static string ShortHexString(Color aColor)
        {
            var str1 = aColor.ToString();
            // Keeps the leading "#" and skips characters 1 and 2, which are the two alpha hex
            // digits.
            return str1.Substring(0, 1) + str1.Substring(3);
        }

        /// <summary>
        /// Behaves exactly like ColorFromBrush: a null brush gives Colors.Black, and any other
        /// brush gives its Color.
        /// </summary>
        public static Color GetBrushColor(SolidColorBrush brush)
        {
            Color color1;
            if (brush == null)
                color1 = Colors.Black;
            else
                color1 = brush.Color;
            return color1;
        }
        /// <summary>
        /// Parses "#AARRGGBB" from fixed positions. ColorFromString calls it only for
        /// nine-character strings that start with "#", so all four two-character slices exist. Any
        /// parse failure gives Colors.Black instead of an exception.
        /// </summary>
        private static Color CreateColor(string s)
        {
            Color result;
            try
            {
                // The characters at 1-2 are alpha, 3-4 red, 5-6 green and 7-8 blue, each read as
                // base 16. For example, "#80FF0000" yields A=128, R=255, G=0, B=0.
                var A = Convert.ToByte(s.Substring(1, 2), 16);
                var R = Convert.ToByte(s.Substring(3, 2), 16);
                var G = Convert.ToByte(s.Substring(5, 2), 16);
                var B = Convert.ToByte(s.Substring(7, 2), 16);
                result = Color.FromArgb(A, R, G, B);
            }
            catch
            {
                // A bad hex digit makes Convert.ToByte throw. This catch turns any such failure
                // into Black, so a partly valid string never yields a partly parsed color.
                result = Colors.Black;
            }
            return result;
        }
        /// <summary>
        /// Parses "#RRGGBB" and uses the given alpha; ColorFromString passes 255. The caller
        /// guarantees seven characters starting with "#", and failures become Colors.Black as in
        /// the other overload.
        /// </summary>
        private static Color CreateColor(byte Alpha, string s)
        {
            Color result;
            try
            {
                // The slices start one position earlier than in the ARGB overload because there is
                // no alpha pair. For example, "#1E90FF" gives R=30, G=144, B=255.
                var R = Convert.ToByte(s.Substring(1, 2), 16);
                var G = Convert.ToByte(s.Substring(3, 2), 16);
                var B = Convert.ToByte(s.Substring(5, 2), 16);
                result = Color.FromArgb(Alpha, R, G, B);
            }
            catch
            {
                result = Colors.Black;
            }
            return result;
        }
        /// <summary>
        /// Resolves a color name to one of this class's public static properties, ignoring case,
        /// and invokes its getter. Any public static property of type Color here can be reached
        /// this way, while a name that matches no such property gives Colors.Black.
        /// </summary>
        private static Color GetColor(string aName)
        {
            // IgnoreCase lets "aliceblue" find AliceBlue. Static and Public limit the search to
            // the color properties and exclude instance or private members. AllColors is a method,
            // so it is never matched.
            var property = typeof(ColorHelper).GetProperty(aName, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);
            MethodInfo methodInfo;
            Color color;
                
            if (property != null)
            {
                methodInfo = property.GetGetMethod();
                // The return-type check keeps a public static property of another type from being
                // invoked and cast to Color.
                if (methodInfo != null && methodInfo.ReturnType == typeof(Color))
                {
                    // The null target is correct because the getter is static. The boxed Color is
                    // unboxed into the struct.
                    color = (Color) methodInfo.Invoke(null, null);
                    return color;
                }
            }
            
            // This is reached when no property matches or the match is not a readable Color
            // property. Black is returned, as in the other fallback paths.
            color = Colors.Black;
            return color;
        } 
    }
}
