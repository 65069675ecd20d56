using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RFID_LIB
{
    // Tag icons drawn in code: the .resx carries no image streams (the SDK build takes string resources only)
    public static class TagIcons
    {
        public static readonly Color Green = Color.FromArgb(60, 170, 60), Orange = Color.FromArgb(240, 130, 30),
            Peach = Color.FromArgb(250, 190, 150), Grey = Color.FromArgb(160, 160, 160),
            Black = Color.FromArgb(40, 40, 40), Turquoise = Color.FromArgb(40, 190, 190);

        // Adds one icon per colour to an empty image list
        public static void Fill(ImageList list, int size, params Color[] colors)
        {
            if (list.Images.Count > 0)
                return;
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.ImageSize = new Size(size, size);
            foreach (Color c in colors)
                list.Images.Add(Draw(size, c));
        }

        // A luggage tag: pointed left end with a hole
        static Bitmap Draw(int s, Color c)
        {
            Bitmap bmp = new Bitmap(s, s);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(c))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float t = s * 0.25f, bo = s * 0.75f, l = s * 0.05f, m = s * 0.3f, r = s * 0.95f;
                g.FillPolygon(b, new[] { new PointF(l, s / 2f), new PointF(m, t), new PointF(r, t), new PointF(r, bo), new PointF(m, bo) });
                float h = s * 0.1f;
                g.FillEllipse(Brushes.White, m - h * 1.2f, s / 2f - h / 2, h, h);
            }
            return bmp;
        }
    }
}
