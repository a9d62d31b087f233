using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace 画像サイズダウン
{
    class Program
    {
        static void Main(string[] args)
        {
            // Expects source path, output path and target longer-side length.
            if (args.Length < 3)
            {
                Console.Write("prm_error");
                return;
            }

            Bitmap srcImg = new Bitmap(args[0]);

            Console.WriteLine(srcImg.Width + "x" + srcImg.Height);
            int width;
            int height;
            // Square images take this branch, so the target sets the height.
            if (srcImg.Width > srcImg.Height)
            {
                width = int.Parse(args[2]);
                // Float division keeps the ratio fractional before the cast truncates toward zero;
                // e.g. 1920x1080 with target 800 gives 800*1080/1920 = 450. Very thin images can
                // truncate to 0, so each computed side is kept at least 1.
                height = Math.Max(1, (int)(width * (float)srcImg.Height / srcImg.Width));
            }
            else
            {
                height = int.Parse(args[2]);
                width = Math.Max(1, (int)(height * (float)srcImg.Width / srcImg.Height));
            }
            Console.WriteLine(width + "x" + height);

            Bitmap dstImg = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(dstImg);
            // The target value, not the computed size, picks the smoothing mode.
            g.InterpolationMode = (int.Parse(args[2]) >= 50) ? InterpolationMode.HighQualityBicubic : InterpolationMode.Bicubic;
            g.DrawImage(srcImg, 0, 0, width, height);

            dstImg.Save(args[1], ImageFormat.Png);

            dstImg.Dispose();
            srcImg.Dispose();

            g.Dispose();

            Console.Write("Complete");
        }
    }
}
