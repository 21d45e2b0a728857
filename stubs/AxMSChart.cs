// Stand-in for the MSChart ActiveX control and its interop types (AxMSChart20Lib, MSChart20Lib):
// there is no COM here. It holds the members Report uses, and is a plain Control that draws
// ChartData's rows as bars in the series' colours, with the title and the axis titles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxMSChart20Lib
{
    public class AxMSChart : Control, ISupportInitialize
    {
        private object chartData;
        private string titleText = "";
        public object DataSource { get; set; }
        /// <summary>
        /// In this stub the setter stores the value and applies nothing, unlike AxHost, whose
        /// OcxState setter loads the saved control state.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public MSChart20Lib.Plot Plot { get; private set; }

        public AxMSChart()
        {
            Plot = new MSChart20Lib.Plot();
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        /// <summary>Row 0 holds the series names, column 0 the row labels, the rest the values.</summary>
        public object ChartData
        {
            get { return chartData; }
            set { chartData = value; Invalidate(); }
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; Invalidate(); }
        }

        /// <summary>
        /// These bodies are empty, unlike AxHost, which uses EndInit to complete deferred creation
        /// of the ActiveX control.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString(titleText, Font, Brushes.Black, new RectangleF(0, 4, Width, 20), center);
            g.DrawString(Plot.Axis[MSChart20Lib.VtChAxisId.VtChAxisIdX].AxisTitle.Text, Font, Brushes.Black, new RectangleF(0, Height - 18, Width, 18), center);
            g.TranslateTransform(4, Height / 2);
            g.RotateTransform(-90);
            g.DrawString(Plot.Axis[MSChart20Lib.VtChAxisId.VtChAxisIdY].AxisTitle.Text, Font, Brushes.Black, new RectangleF(-Height / 2, 0, Height, 18), center);
            g.ResetTransform();

            Rectangle area = new Rectangle(50, 28, Width - 60, Height - 70);
            g.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            g.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            object[,] data = chartData as object[,];
            if (data == null || data.GetLength(0) < 2 || data.GetLength(1) < 2)
                return;

            int rows = data.GetLength(0) - 1, series = data.GetLength(1) - 1;
            double max = 1;
            for (int r = 1; r <= rows; r++)
                for (int s = 1; s <= series; s++)
                    max = Math.Max(max, Value(data[r, s]));
            g.DrawString(max.ToString(), Font, Brushes.Black, 2, area.Top);

            float slot = (float)area.Width / rows, bar = slot / (series + 1);
            for (int r = 1; r <= rows; r++)
            {
                float x = area.Left + (r - 1) * slot;
                for (int s = 1; s <= series; s++)
                {
                    float h = (float)(Value(data[r, s]) / max * area.Height);
                    using (SolidBrush brush = new SolidBrush(Plot.SeriesCollection[s].DataPoints[-1].Brush.FillColor.Color))
                        g.FillRectangle(brush, x + bar / 2 + (s - 1) * bar, area.Bottom - h, bar, h);
                }
                g.DrawString(Convert.ToString(data[r, 0]), Font, Brushes.Black, new RectangleF(x, area.Bottom + 2, slot, 16), center);
            }
        }

        private static double Value(object cell)
        {
            return cell == null ? 0 : Convert.ToDouble(cell);
        }
    }
}

namespace MSChart20Lib
{
    public enum VtChAxisId { VtChAxisIdX, VtChAxisIdY }

    public class Plot
    {
        public readonly Dictionary<VtChAxisId, Axis> Axis = new Dictionary<VtChAxisId, Axis> {
            { VtChAxisId.VtChAxisIdX, new Axis() }, { VtChAxisId.VtChAxisIdY, new Axis() } };
        public readonly SeriesCollection SeriesCollection = new SeriesCollection();
    }

    public class Axis { public readonly AxisTitle AxisTitle = new AxisTitle(); }
    public class AxisTitle { public string Text = ""; }

    /// <summary>Series are numbered from 1; a series gets a default colour until one is set.</summary>
    public class SeriesCollection
    {
        private readonly Dictionary<int, Series> series = new Dictionary<int, Series>();

        public Series this[int index]
        {
            get
            {
                if (!series.ContainsKey(index))
                    series[index] = new Series(index % 2 == 1 ? Color.SteelBlue : Color.IndianRed);
                return series[index];
            }
        }
    }

    public class Series
    {
        public readonly DataPoints DataPoints;
        public Series(Color color) { DataPoints = new DataPoints(color); }
    }

    /// <summary>Index -1 stands for every point of the series, the only form Report uses.</summary>
    public class DataPoints
    {
        private readonly DataPoint all;
        public DataPoints(Color color) { all = new DataPoint(color); }
        /// <summary>
        /// Any index returns the same shared point here, unlike MSChart, where -1 stands for the
        /// whole series and a positive index for one point.
        /// </summary>
        public DataPoint this[int index] { get { return all; } }
    }

    public class DataPoint
    {
        public readonly Brush Brush;
        public DataPoint(Color color) { Brush = new Brush(color); }
    }

    public class Brush
    {
        public readonly VtColor FillColor;
        public Brush(Color color) { FillColor = new VtColor { Color = color }; }
    }

    public class VtColor
    {
        public Color Color;
        public void Set(int red, int green, int blue) { Color = Color.FromArgb(red, green, blue); }
    }
}
