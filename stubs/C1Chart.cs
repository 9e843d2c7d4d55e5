// Stand-in for the ComponentOne C1Chart members GraphWindow calls; drawing is handed to ZedGraph.
// Only what GraphWindow.cs uses is provided. A ZedGraphControl fills the chart; BeginUpdate/EndUpdate
// and Refresh rebuild the ZedGraph pane from the series, axes and margins held here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// This enum holds only None and Dot, and Rebuild draws any shape other than None as a circle,
    /// whereas C1Chart's SymbolShapeEnum offers many more symbol shapes.
    /// </summary>
    public enum SymbolShapeEnum { None, Dot }
    public enum LinePatternEnum { None, Solid }
    public enum TickMarksEnum { None, Outside }

    /// <summary>The chart control (a ZedGraphControl fills it).</summary>
    public class C1Chart : Control, ISupportInitialize
    {
        private readonly ZedGraphControl zed;
        private int updateDepth;
        private bool initializing;

        public C1Chart()
        {
            ChartGroups = new ChartGroupsCollection();
            ChartArea = new Area();
            zed = new ZedGraphControl { Dock = DockStyle.Fill, IsShowContextMenu = false };
            zed.GraphPane.Title.IsVisible = false;
            zed.GraphPane.Legend.IsVisible = false;
            Controls.Add(zed);
            Size = new Size(300, 200);
        }

        public ChartGroupsCollection ChartGroups { get; private set; }
        public Area ChartArea { get; private set; }

        /// <summary>Serialized C1 designer settings; stored but not interpreted.</summary>
        [Browsable(false)]
        public string PropBag { get; set; }

        public void BeginUpdate() { updateDepth++; }

        public void EndUpdate()
        {
            if (updateDepth > 0) updateDepth--;
            if (updateDepth == 0) Rebuild();
        }

        public override void Refresh()
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(Refresh)); return; }
            Rebuild();
            base.Refresh();
        }

        void ISupportInitialize.BeginInit() { initializing = true; }
        void ISupportInitialize.EndInit() { initializing = false; Rebuild(); }

        /// <summary>Copies the C1 model into the ZedGraph pane and redraws.</summary>
        private void Rebuild()
        {
            if (initializing || updateDepth > 0 || IsDisposed) return;
            if (zed.InvokeRequired) { zed.BeginInvoke(new MethodInvoker(Rebuild)); return; }

            GraphPane pane = zed.GraphPane;
            pane.CurveList.Clear();
            string[] labels = null;

            foreach (ChartDataSeries s in ChartGroups.Group0.ChartData.SeriesList)
            {
                object[] xs = s.X.ToArray();
                object[] ys = s.Y.ToArray();
                bool textX = Array.Exists(xs, v => v is string);
                if (textX && labels == null)
                    labels = Array.ConvertAll(xs, v => v == null ? string.Empty : v.ToString());

                var points = new PointPairList();
                for (int i = 0; i < ys.Length; i++)
                {
                    double x = textX || i >= xs.Length ? i + 1 : ToDouble(xs[i]);
                    double y = ToDouble(ys[i]);
                    // Only a y value that converts to NaN becomes a gap here; the Hole value kept
                    // on ChartData is never consulted, whereas C1Chart leaves a gap at any point
                    // equal to Hole.
                    points.Add(x, double.IsNaN(y) ? PointPair.Missing : y);
                }

                LineItem curve = pane.AddCurve(string.Empty, points, s.LineStyle.Color,
                    s.SymbolStyle.Shape == SymbolShapeEnum.None ? SymbolType.None : SymbolType.Circle);
                curve.Line.Width = Math.Max(1, s.LineStyle.Thickness);
                curve.Line.IsSmooth = false;
            }

            ApplyAxis(pane.XAxis, ChartArea.AxisX);
            ApplyAxis(pane.YAxis, ChartArea.AxisY);
            if (labels != null)
            {
                pane.XAxis.Type = AxisType.Text;
                pane.XAxis.Scale.TextLabels = labels;
                pane.XAxis.Scale.MajorStepAuto = false;
                pane.XAxis.Scale.MajorStep = 1;
                pane.XAxis.Scale.IsPreventLabelOverlap = false; // most labels are blank
                pane.XAxis.MajorTic.IsAllTics = false;
                pane.XAxis.Scale.Min = 0.5;
                pane.XAxis.Scale.Max = labels.Length + 0.5;
                pane.XAxis.Scale.MinAuto = pane.XAxis.Scale.MaxAuto = false;
            }
            else
            {
                pane.XAxis.Type = AxisType.Linear;
            }

            pane.Margin.Right = ChartArea.Margins.Right;

            zed.AxisChange();
            zed.Invalidate();
        }

        private static void ApplyAxis(ZedGraph.Axis za, Axis a)
        {
            za.Title.Text = a.Text ?? string.Empty;
            za.Title.IsVisible = !string.IsNullOrEmpty(a.Text);
            za.MajorGrid.IsVisible = a.GridMajor.Pattern != LinePatternEnum.None;
            // Any TickMinor other than None draws minor tics both inside and outside the axis,
            // with the opposite-side flag cleared just below, whereas C1Chart's Outside setting
            // draws them outside only.
            za.MinorTic.IsOutside = za.MinorTic.IsInside = za.MinorTic.IsOpposite =
                a.TickMinor != TickMarksEnum.None;
            za.MajorTic.IsOpposite = za.MinorTic.IsOpposite = false;
            za.Scale.MinAuto = double.IsNaN(a.Min);
            za.Scale.MaxAuto = double.IsNaN(a.Max);
            if (!za.Scale.MinAuto) za.Scale.Min = a.Min;
            if (!za.Scale.MaxAuto) za.Scale.Max = a.Max;
        }

        private static double ToDouble(object v)
        {
            if (v == null) return double.NaN;
            try { return Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture); }
            catch (FormatException) { return double.NaN; }
            catch (InvalidCastException) { return double.NaN; }
        }
    }

    public class ChartGroupsCollection
    {
        public ChartGroupsCollection() { Group0 = new ChartGroup(); }
        public ChartGroup Group0 { get; private set; }
    }

    public class ChartGroup
    {
        public ChartGroup() { ChartData = new ChartData(); }
        public ChartData ChartData { get; private set; }
    }

    public class ChartData
    {
        public ChartData() { SeriesList = new ChartDataSeriesCollection(); Hole = double.NaN; }
        public ChartDataSeriesCollection SeriesList { get; private set; }
        /// <summary>Value that marks a gap in a series (drawn as PointPair.Missing).</summary>
        public object Hole { get; set; }
    }

    public class ChartDataSeriesCollection : IEnumerable
    {
        private readonly List<ChartDataSeries> items = new List<ChartDataSeries>();
        public void RemoveAll() { items.Clear(); }
        public ChartDataSeries AddNewSeries()
        {
            var s = new ChartDataSeries();
            items.Add(s);
            return s;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ChartDataSeries
    {
        public ChartDataSeries()
        {
            SymbolStyle = new ChartSymbolStyle();
            LineStyle = new ChartLineStyle();
            X = new ChartDataArray();
            Y = new ChartDataArray();
        }
        public ChartSymbolStyle SymbolStyle { get; private set; }
        public ChartLineStyle LineStyle { get; private set; }
        public ChartDataArray X { get; private set; }
        public ChartDataArray Y { get; private set; }
    }

    public class ChartSymbolStyle
    {
        public SymbolShapeEnum Shape { get; set; } = SymbolShapeEnum.Dot;
    }

    public class ChartLineStyle
    {
        public Color Color { get; set; } = Color.Blue;
        public int Thickness { get; set; } = 1;
    }

    /// <summary>One coordinate column of a series (numbers, label strings or the Hole value).</summary>
    public class ChartDataArray
    {
        private readonly List<object> values = new List<object>();

        /// <summary>Replaces the content with the elements of an array (any element type).</summary>
        public void CopyDataIn(object data)
        {
            values.Clear();
            var seq = data as IEnumerable;
            if (seq != null && !(data is string)) foreach (object v in seq) values.Add(v);
            else if (data != null) values.Add(data);
        }

        public void Clear() { values.Clear(); }
        public void Add(object value) { values.Add(value); }
        public object[] ToArray() { return values.ToArray(); }
    }

    public class Area
    {
        public Area() { AxisX = new Axis(); AxisY = new Axis(); Margins = new Margins(); }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Margins Margins { get; private set; }
    }

    public class Axis
    {
        public Axis() { GridMajor = new ChartGridStyle(); }
        public string Text { get; set; }
        /// <summary>NaN = automatic.</summary>
        public double Max { get; set; } = double.NaN;
        /// <summary>NaN = automatic.</summary>
        public double Min { get; set; } = double.NaN;
        public ChartGridStyle GridMajor { get; private set; }
        public TickMarksEnum TickMinor { get; set; } = TickMarksEnum.Outside;
    }

    public class ChartGridStyle
    {
        public LinePatternEnum Pattern { get; set; } = LinePatternEnum.Solid;
    }

    public class Margins
    {
        /// <summary>Right margin of the plot (used as ZedGraph pane margin).</summary>
        public int Right { get; set; } = 10;
    }
}
