/*
 * Draws a live chart of inventory figures. UpdateView records one five-value sample per new
 * inventory round, keeping the last 300, and copies the per-channel hit counts. OnPaint draws the
 * channel hits as translucent bars, then each shown series as a line scaled to its own peak, with
 * a coloured legend along the top. The six boolean properties switch series on or off and repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RFID_LIB
{
    // Inventory figures over time as line series, per-channel hits as bars
    public class InventoryViewChart : UserControl
    {
        // Series colours in the order dotSeries0..5
        static readonly Color[] SeriesColors =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105)
        };
        /// <summary>
        /// Names and colours share show's indexing: index 5 is the channel bars, and 0 to 4 match
        /// the columns of each history entry.
        /// </summary>
        static readonly string[] seriesNames = { "Tags/s", "Tags/inventory", "Collisions", "Q", "Rounds", "Channel hits" };
        /// <summary>
        /// Once more than 300 samples are kept the oldest is dropped, so the x axis spans at most
        /// the last 300 rounds.
        /// </summary>
        const int MaxPoints = 300;

        // tagsPerSec, tags, collisions, q, rounds of each inventory
        readonly List<uint[]> history = new List<uint[]>();
        int[] channels = new int[0];
        /// <summary>
        /// The round count seen at the last update, so repeated updates within one round add no
        /// sample.
        /// </summary>
        uint lastRound;
        /// <summary>
        /// At start, tags per second, Q, rounds and channel hits are shown.
        /// </summary>
        readonly bool[] show = { true, false, false, true, true, true };

        public InventoryViewChart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            Name = "InventoryViewChart";
        }

        public bool TagsPerSec { get { return show[0]; } set { SetSeries(0, value); } }
        public bool TagsPerScan { get { return show[1]; } set { SetSeries(1, value); } }
        public bool Collisions { get { return show[2]; } set { SetSeries(2, value); } }
        public bool ParameterQ { get { return show[3]; } set { SetSeries(3, value); } }
        public bool ParameterRounds { get { return show[4]; } set { SetSeries(4, value); } }
        public bool Channels { get { return show[5]; } set { SetSeries(5, value); } }

        void SetSeries(int i, bool on)
        {
            show[i] = on;
            Invalidate();
        }

        public void UpdateView(TagContainer c)
        {
            // A round count of zero clears the history.
            if (c.NumberOfRounds == 0)
                history.Clear();
            else if (c.NumberOfRounds != lastRound)
            {
                InventoryValues v = c.LastInventory;
                history.Add(new uint[] { v.tagsPerSec, v.tags, v.collisions, v.q, v.rounds });
                if (history.Count > MaxPoints)
                    history.RemoveAt(0);
            }
            lastRound = c.NumberOfRounds;
            // Copied, so the bars keep the counts of this update until the next one.
            channels = (int[])c.ChannelHits.Clone();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Leaves an 8-pixel margin all round plus one text line at the top for the legend.
            Rectangle r = new Rectangle(8, 8 + Font.Height, ClientSize.Width - 16, ClientSize.Height - 16 - Font.Height);
            // A control too small for a 10-by-10 plot draws only the background.
            if (r.Width < 10 || r.Height < 10)
                return;
            g.DrawRectangle(Pens.Gray, r);

            // channel bars behind the lines
            int chMax = Math.Max(1, channels.Length > 0 ? channels.Max() : 0);
            if (show[5])
            {
                // The width is split evenly: 400 pixels and 50 channels give 8 pixels per bar,
                // drawn 6 wide with a 1-pixel gap on each side.
                float w = (float)r.Width / Math.Max(1, channels.Length);
                // Alpha 96 keeps the lines visible through the bars.
                using (Brush b = new SolidBrush(Color.FromArgb(96, SeriesColors[5])))
                    for (int i = 0; i < channels.Length; i++)
                    {
                        float h = r.Height * channels[i] / (float)chMax;
                        g.FillRectangle(b, r.X + i * w + 1, r.Bottom - h, Math.Max(1, w - 2), h);
                    }
            }

            float legendX = r.X;
            for (int s = 0; s < show.Length; s++)
            {
                if (!show[s])
                    continue;

                // each series is scaled to its own peak
                string legend;
                if (s == 5)
                    legend = seriesNames[s] + " (max " + chMax + ")";
                else
                {
                    // The series' peak over the kept history, at least 1; a point at that peak
                    // touches the top edge.
                    uint max = Math.Max(1, history.Count > 0 ? history.Max(p => p[s]) : 0);
                    // A line needs two samples. The x positions spread evenly, so 3 samples sit at
                    // the left edge, the middle and the right edge.
                    if (history.Count > 1)
                    {
                        PointF[] pts = new PointF[history.Count];
                        for (int i = 0; i < pts.Length; i++)
                            pts[i] = new PointF(r.X + r.Width * i / (float)(pts.Length - 1), r.Bottom - r.Height * history[i][s] / (float)max);
                        using (Pen pen = new Pen(SeriesColors[s], 2))
                            g.DrawLines(pen, pts);
                    }
                    // The legend shows the newest value, or 0 with no history.
                    uint last = history.Count > 0 ? history[history.Count - 1][s] : 0;
                    legend = seriesNames[s] + ": " + last + " (max " + max + ")";
                }

                using (Brush b = new SolidBrush(SeriesColors[s]))
                    g.DrawString(legend, Font, b, legendX, 4);
                // Each legend starts 10 pixels after the previous one's measured text.
                legendX += g.MeasureString(legend, Font).Width + 10;
            }
        }
    }
}
