// Stand-in for the ChartDirector charting library, which can't be had on this machine.
// It is not a rebuild: it offers only the members DetectorThinClient calls. Layers and axes keep
// what they are given; WinChartViewer paints the chart's titles and, for each data set, its name,
// point count, minimum and maximum, so a person sees that the data arrived; makeChart(file) saves
// that same picture. It draws no real chart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("DetectorThinClient.Tests")]

namespace ChartDirector
{
    public enum WinChartSizeMode { Normal = 0, AutoSize = 1 }

    public static class Chart
    {
        public const int Left = 4;
        public const int Right = 6;
        public const int TopLeft = 7;
        public const int TopLeft2 = 10;
        public const int TopRight2 = 11;
        public const int DotLine = 0x0202;
        public const int Transparent = unchecked((int)0xFF000000);
        public const int SquareSymbol = 1;

        internal static string LicenseCode;

        public static void setLicenseCode(string code) { LicenseCode = code; }

        public static int brushedSilverColor() { return 0xc0c0c0; }
    }

    public class TextBox
    {
        internal int Alignment;
        internal int FontAngle;
        public void setAlignment(int alignment) { Alignment = alignment; }
        public void setFontAngle(int angle) { FontAngle = angle; }
    }

    /// <summary>One named series of values handed to a layer.</summary>
    public class DataSet
    {
        internal string Name;
        internal double[] Data;
        internal int Symbol;
        internal DataSet(string name, double[] data) { Name = name ?? ""; Data = data ?? new double[0]; }
        public void setDataSymbol(int symbol, int size) { Symbol = symbol; }
    }

    public class Layer
    {
        internal List<DataSet> DataSets = new List<DataSet>();
        internal Axis YAxis;
        internal DataSet add(string name, double[] data)
        {
            DataSet d = new DataSet(name, data);
            DataSets.Add(d);
            return d;
        }
        /// <summary>
        /// Ignored here, unlike ChartDirector, which sets the width of the layer's lines.
        /// </summary>
        public void setLineWidth(int width) { }
    }

    public class LineLayer : Layer
    {
        public DataSet addDataSet(double[] data, int color, string name) { return add(name, data); }
        /// <summary>
        /// Does nothing here, while ChartDirector moves the layer onto the secondary y axis.
        /// </summary>
        public void setUseYAxis2() { }
        public void setUseYAxis(Axis axis) { YAxis = axis; }
    }

    public class TrendLayer : Layer
    {
        public void setHTMLImageMap(string url, string queryFormat, string extraAttr) { }
    }

    public class BoxWhiskerLayer : Layer { }

    public class ContourLayer : Layer
    {
        private ColorAxis axis = new ColorAxis();
        public void setSmoothInterpolation(bool smooth) { }
        public ColorAxis setColorAxis(int x, int y, int alignment, int length, int orientation) { return axis; }
        public ColorAxis colorAxis() { return axis; }
    }

    public class Axis
    {
        internal string Title = "";
        internal string[] Labels;
        internal double Min, Max;
        internal bool Auto = true;
        internal List<string> Marks = new List<string>();

        public TextBox setTitle(string text) { Title = text; return new TextBox(); }
        public TextBox setTitle(string text, string font, int size) { Title = text; return new TextBox(); }
        public void setColors(int axisColor) { }
        public void setColors(int axisColor, int labelColor, int titleColor) { }
        public void setLabelStyle(string font) { }
        public void setLabelStyle(string font, int size) { }
        public TextBox setLabels(string[] labels) { Labels = labels; return new TextBox(); }
        public void setLabelStep(int step) { }
        public void setAutoScale() { Auto = true; }
        public void setAutoScale(double topExtension, double bottomExtension) { Auto = true; }
        public void setLinearScale(double lower, double upper) { Min = lower; Max = upper; Auto = false; }
        public void setLinearScale(double lower, double upper, double tick) { setLinearScale(lower, upper); }
        public void setMargin(int margin) { }
        public void setTickColor(int color) { }
        public void setWidth(int width) { }
        public TextBox addMark(int value, int color, string text) { Marks.Add(value + ": " + text); return new TextBox(); }
    }

    public class ColorAxis : Axis
    {
        public void setColorGradient(bool smooth) { }
    }

    public class PlotArea
    {
        public void moveGridBefore(Layer layer) { }
    }

    /// <summary>What XYChart and SurfaceChart share: titles, layers, and the stand-in's picture.</summary>
    public abstract class BaseChart
    {
        internal List<string> Titles = new List<string>();
        internal List<Layer> Layers = new List<Layer>();
        internal int Width, Height;

        protected BaseChart(int width, int height) { Width = width; Height = height; }

        public void addTitle(string text) { Titles.Add(text); }
        public void addTitle(string text, string font, int size) { Titles.Add(text); }

        internal T addLayer<T>(T layer) where T : Layer
        {
            Layers.Add(layer);
            return layer;
        }

        /// <summary>Titles first, then a line per data set: name, point count, minimum, maximum.</summary>
        internal virtual List<string> describe()
        {
            List<string> lines = new List<string>(Titles);
            foreach (Layer layer in Layers)
                foreach (DataSet d in layer.DataSets)
                {
                    double[] v = d.Data.Where(x => !double.IsNaN(x) && !double.IsInfinity(x) && Math.Abs(x) < 1e300).ToArray();
                    lines.Add(layer.GetType().Name + " '" + d.Name + "': " + d.Data.Length + " points" +
                        (v.Length > 0 ? ", min " + v.Min().ToString("G6") + ", max " + v.Max().ToString("G6") : ", no values"));
                }
            return lines;
        }

        internal void draw(Graphics g, Rectangle area)
        {
            g.FillRectangle(Brushes.White, area);
            using (Font f = new Font(FontFamily.GenericSansSerif, 9))
            {
                int y = area.Top + 4;
                foreach (string line in describe())
                {
                    g.DrawString(line, f, Brushes.Black, area.Left + 4, y);
                    y += f.Height + 2;
                }
            }
        }

        public void makeChart(string filename)
        {
            using (Bitmap b = new Bitmap(Math.Max(Width, 100), Math.Max(Height, 100)))
            {
                using (Graphics g = Graphics.FromImage(b))
                    draw(g, new Rectangle(0, 0, b.Width, b.Height));
                // Only a name ending in .png gives PNG; any other name, .jpg or .gif included,
                // gets BMP data. ChartDirector instead picks the format from the extension.
                b.Save(filename, filename.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Png : ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Always empty here, whereas ChartDirector returns the image map HTML for the chart's hot
        /// spots.
        /// </summary>
        public string getHTMLImageMap(string url, string queryFormat, string extraAttr) { return ""; }
    }

    public class XYChart : BaseChart
    {
        private Axis x = new Axis(), y = new Axis(), y2 = new Axis();
        internal List<Axis> ExtraAxes = new List<Axis>();

        public XYChart(int width, int height) : base(width, height) { }

        /// <summary>The picture's lines, and the marks on the x axis.</summary>
        internal override List<string> describe()
        {
            List<string> lines = base.describe();
            if (x.Marks.Count > 0) lines.Add("x-axis marks: " + string.Join(", ", x.Marks));
            return lines;
        }
        /// <summary>
        /// bgColor is ignored and the picture is always white, while ChartDirector fills the chart
        /// with that color.
        /// </summary>
        public XYChart(int width, int height, int bgColor) : base(width, height) { }

        public void setPlotArea(int x, int y, int width, int height) { }
        public void setPlotArea(int x, int y, int width, int height, int bgColor, int altBgColor, int edgeColor, int hGridColor, int vGridColor) { }
        /// <summary>
        /// Returns the color as given, so lines stay solid, whereas ChartDirector returns a new
        /// color code that draws dashes.
        /// </summary>
        public int dashLineColor(int color, int pattern) { return color; }
        public PlotArea getPlotArea() { return new PlotArea(); }
        public void setRoundedFrame() { }
        public Axis xAxis() { return x; }
        public Axis yAxis() { return y; }
        public Axis yAxis2() { return y2; }
        /// <summary>
        /// alignment and offset are ignored here, while ChartDirector places the new axis by them.
        /// </summary>
        public Axis addAxis(int alignment, int offset)
        {
            Axis a = new Axis();
            ExtraAxes.Add(a);
            return a;
        }
        public LineLayer addLineLayer() { return addLayer(new LineLayer()); }
        public LineLayer addLineLayer2() { return addLayer(new LineLayer()); }
        public Layer addBarLayer(double[] data, int color)
        {
            Layer l = addLayer(new Layer());
            l.add("", data);
            return l;
        }
        public Layer addScatterLayer(double[] xData, double[] yData, string name, int symbol, int symbolSize)
        {
            Layer l = addLayer(new Layer());
            l.add(name, yData);
            return l;
        }
        public TrendLayer addTrendLayer(double[] xData, double[] yData, int color, string name)
        {
            TrendLayer l = addLayer(new TrendLayer());
            l.add(name, yData);
            return l;
        }
        public BoxWhiskerLayer addBoxWhiskerLayer2(double[] boxTop, double[] boxBottom, double[] maxData, double[] minData, double[] midData, int[] fillColors, double whiskerBrightness)
        {
            BoxWhiskerLayer l = addLayer(new BoxWhiskerLayer());
            l.add("box top", boxTop);
            l.add("box bottom", boxBottom);
            l.add("max", maxData);
            l.add("min", minData);
            l.add("mid", midData);
            return l;
        }
        public ContourLayer addContourLayer(double[] xData, double[] yData, double[] zData)
        {
            ContourLayer l = addLayer(new ContourLayer());
            l.add("x", xData);
            l.add("y", yData);
            l.add("z", zData);
            return l;
        }
    }

    public class SurfaceChart : BaseChart
    {
        private Axis x = new Axis(), y = new Axis();
        private ColorAxis color = new ColorAxis();

        public SurfaceChart(int width, int height, int bgColor, int edgeColor) : base(width, height) { }

        public void setRoundedFrame(int extColor, int r1, int r2, int r3, int r4) { }
        public void setPlotRegion(int cx, int cy, int width, int depth, int height) { }
        public void setViewAngle(int elevation, int rotation) { }
        public void setPerspective(int perspective) { }
        public void setData(double[] xData, double[] yData, double[] zData)
        {
            Layer l = addLayer(new Layer());
            l.add("x", xData);
            l.add("y", yData);
            l.add("z", zData);
        }
        public void setSurfaceAxisGrid(int color) { }
        public void setContourColor(int color) { }
        public void setWallColor(int color) { }
        public void setWallGrid(int c1, int c2, int c3, int c4, int c5, int c6) { }
        public void setWallThickness(int x, int y, int z) { }
        public void setWallVisibility(bool x, bool y, bool z) { }
        public Axis xAxis() { return x; }
        public Axis yAxis() { return y; }
        public ColorAxis setColorAxis(int x, int y, int alignment, int length, int orientation) { return color; }
    }

    /// <summary>The control that shows a chart: here, the stand-in's text picture of it.</summary>
    public class WinChartViewer : Control, ISupportInitialize
    {
        private BaseChart chart;

        public WinChartViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public BaseChart Chart
        {
            get { return chart; }
            set { chart = value; Invalidate(); }
        }

        /// <summary>
        /// ImageMap is only stored and gives no tooltips or hot-spot clicks, unlike ChartDirector's
        /// viewer.
        /// </summary>
        public string ImageMap { get; set; }
        public int AutoPopDelay { get; set; }
        public int InitialDelay { get; set; }
        public int ReshowDelay { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public WinChartSizeMode ChartSizeMode { get; set; }
        public Cursor HotSpotCursor { get; set; }

        public event MouseEventHandler MouseMovePlotArea;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Fires on any move over the control once a chart is set. ChartDirector raises
            // MouseMovePlotArea only while the pointer is over the plot area.
            if (chart != null) MouseMovePlotArea?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (chart != null) chart.draw(e.Graphics, ClientRectangle);
            else e.Graphics.Clear(BackColor);
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle);
        }
    }
}
