// Stands in for the Infragistics WinForms chart (Infragistics.Win.UltraWinChart.UltraChart): the
// part of the control that the source in Infragistics/Win/UltraWinChart/UltraChart.cs leaves out: its settings,
// data binding, the invalid-data event, painting and printing. The drawing is in ChartPainter.cs.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// A bar, column, line or pie chart of the rows of a bound <see cref="DataTable"/>: the first
    /// text or date column labels the rows, the numeric columns give the values.
    /// </summary>
    public partial class UltraChart
    {
        private readonly ChartGridAppearance axis = new ChartGridAppearance();
        private readonly BorderAppearance border = new BorderAppearance();
        private readonly ColorAppearance colorModel = new ColorAppearance();
        private readonly DataAppearance data = new DataAppearance();
        private readonly EffectsAppearance effects = new EffectsAppearance();
        private readonly LegendAppearance legend = new LegendAppearance();
        private readonly LineChartAppearance lineChart = new LineChartAppearance();
        private readonly PieChartAppearance pieChart = new PieChartAppearance();
        private readonly TitleAppearance titleBottom = new TitleAppearance();
        private readonly TitleAppearance titleLeft = new TitleAppearance();
        private readonly TitleAppearance titleTop = new TitleAppearance();
        private readonly TooltipsAppearance tooltips = new TooltipsAppearance();

        /// <summary>Appearances of the chart types, by slot (the fragment uses 49 and 50).</summary>
        private readonly ChartTypeAppearance[] chartTypeAppearance = new ChartTypeAppearance[51];

        private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
        private ChartType chartType = ChartType.ColumnChart;
        private object dataSource;
        private PrintDocument printDocument;
        private bool initializing;

        /// <summary>The invalid-data text of the current data, or null when the data can be charted; set when the data is read.</summary>
        private ChartDataInvalidEventArgs invalidData;
        private bool dataRead;

        public UltraChart()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.EmptyChartText = "Data Not Available";
            this.axis.X2.Visible = false;
            this.axis.Y2.Visible = false;
            this.axis.Z.Visible = false;
            this.axis.Z2.Visible = false;
            // The setters install default appearances in the empty slots.
            this.SplineChart3D = null;
            this.SplineAreaChart3D = null;
        }

        /// <summary>Raised when the bound data has no rows or nothing to chart; the handler may change the text shown.</summary>
        public event ChartDataInvalidEventHandler InvalidDataReceived;

        #region Settings

        public ChartType ChartType
        {
            get { return this.chartType; }
            set { this.chartType = value; this.InvalidateLayers(); }
        }

        public ChartGridAppearance Axis { get { return this.axis; } }

        public BorderAppearance Border { get { return this.border; } }

        public ColorAppearance ColorModel { get { return this.colorModel; } }

        public DataAppearance Data { get { return this.data; } }

        public EffectsAppearance Effects { get { return this.effects; } }

        public LegendAppearance Legend { get { return this.legend; } }

        public LineChartAppearance LineChart { get { return this.lineChart; } }

        public PieChartAppearance PieChart { get { return this.pieChart; } }

        public TitleAppearance TitleBottom { get { return this.titleBottom; } }

        public TitleAppearance TitleLeft { get { return this.titleLeft; } }

        public TitleAppearance TitleTop { get { return this.titleTop; } }

        public TooltipsAppearance Tooltips { get { return this.tooltips; } }

        /// <summary>Text shown when the bound table has no rows.</summary>
        public string EmptyChartText { get; set; }

        /// <summary>The data to chart: a <see cref="DataTable"/>.</summary>
        public object DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                this.dataSource = value;
                this.InvalidateLayers();
            }
        }

        /// <summary>A document that prints the chart on one page.</summary>
        public PrintDocument PrintDocument
        {
            get
            {
                if (this.printDocument == null)
                {
                    this.printDocument = new PrintDocument();
                    this.printDocument.PrintPage += this.PrintDocument_PrintPage;
                }
                return this.printDocument;
            }
        }

        #endregion

        /// <summary>Reads the bound data again and draws the chart.</summary>
        public override void Refresh()
        {
            this.dataRead = false;
            base.Refresh();
        }

        void ISupportInitialize.BeginInit()
        {
            this.initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.initializing = false;
            this.InvalidateLayers();
        }

        void IChartComponent.Invalidate(CacheLevel level)
        {
            this.InvalidateLayers();
        }

        /// <summary>Marks the data to be read again and the chart to be drawn anew.</summary>
        private void InvalidateLayers()
        {
            this.dataRead = false;
            if (!this.initializing)
            {
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Draw(e.Graphics, this.ClientRectangle);
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.Draw(e.Graphics, e.MarginBounds);
            e.HasMorePages = false;
        }

        /// <summary>Draws the chart, or the invalid-data text, into <paramref name="bounds"/>.</summary>
        private void Draw(Graphics graphics, Rectangle bounds)
        {
            DataTable table = this.dataSource as DataTable;
            ChartPainter painter = new ChartPainter(this, table);
            if (!this.dataRead)
            {
                this.dataRead = true;
                this.invalidData = null;
                string problem = painter.Problem;
                if (problem != null)
                {
                    this.invalidData = new ChartDataInvalidEventArgs(problem);
                    if (this.InvalidDataReceived != null)
                    {
                        this.InvalidDataReceived(this, this.invalidData);
                    }
                }
            }
            graphics.SmoothingMode = this.SmoothingMode;
            if (this.invalidData != null || painter.Problem != null)
            {
                // Data emptied since it was read is shown as invalid without raising the event again.
                painter.DrawInvalid(graphics, bounds, this.invalidData ?? new ChartDataInvalidEventArgs(painter.Problem));
            }
            else
            {
                painter.Draw(graphics, bounds);
            }
        }
    }
}
