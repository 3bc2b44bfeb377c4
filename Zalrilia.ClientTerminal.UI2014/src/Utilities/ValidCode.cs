/*
 * Makes a login captcha. Each CreateCheckCodeImage call picks a new code of the configured length
 * from Words, stores it in CheckCode and draws it onto a white bitmap with slight vertical jitter
 * and gray noise lines. CheckCode therefore matches only the most recently created image.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zalrilia.ClientTerminal.UI2014.Utilities
{
    /// <summary>
    /// 登录验证码：每次生成图片时换一个随机码（CheckCode），图片上画出该码与干扰线
    /// </summary>
    public class ValidCode
    {
        public enum CodeType
        {
            Words
        }

        /// <summary>
        /// Letters and digits that cannot be mistaken for each other (no I, O, 0, 1).
        /// </summary>
        private const string Words = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        /// <summary>
        /// One generator is shared by all instances, so the codes of different instances come from
        /// the same sequence.
        /// </summary>
        private static readonly Random _random = new Random();

        private readonly int _length;

        public ValidCode(int length, CodeType codeType)
        {
            _length = length;
        }

        /// <summary>
        /// 最近一次生成的验证码
        /// </summary>
        public string CheckCode { get; private set; }

        public BitmapSource CreateCheckCodeImage()
        {
            var chars = new char[_length];
            // A length of zero gives an empty code and a blank 8 by 28 image with only the noise
            // lines.
            for (int i = 0; i < _length; i++)
            {
                chars[i] = Words[_random.Next(Words.Length)];
            }
            CheckCode = new string(chars);

            // Each character gets an 18-pixel cell, plus a 4-pixel margin on each side; length 4
            // gives 4*18+8 = 80 by 28 pixels.
            int width = _length * 18 + 8, height = 28;
            var visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));
                var typeface = new Typeface("Arial");
                for (int i = 0; i < _length; i++)
                {
                    var text = new FormattedText(chars[i].ToString(), CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                                                 typeface, 18, Brushes.DarkBlue, 1.0);
                    // Characters start 4 pixels in and drop 0 to 5 pixels, because the upper bound
                    // of Next is exclusive.
                    dc.DrawText(text, new Point(4 + i * 18, _random.Next(0, 6)));
                }
                var pen = new Pen(Brushes.Gray, 1);
                for (int i = 0; i < 4; i++)
                {
                    dc.DrawLine(pen, new Point(_random.Next(width), _random.Next(height)), new Point(_random.Next(width), _random.Next(height)));
                }
            }
            // At 96 DPI one device-independent unit is one pixel, so the drawing coordinates map
            // directly onto bitmap pixels.
            var bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            return bitmap;
        }
    }
}
