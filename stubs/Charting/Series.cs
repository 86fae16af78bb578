// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), which
// Mono cannot provide: a line series and its points, as FormChart fills and reads them. Dates are
// kept as OLE automation values, as the framework's control keeps them.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Series : ChartNamedElement
	{
		private bool bEnabled = true;
		private bool bValueShownAsLabel;
		private MarkerStyle eMarkerStyle;

		public Series()
		{
			Points = new DataPointCollection(this);
		}

		public DataPointCollection Points { get; }
		public string ChartArea { get; set; } = "";
		public SeriesChartType ChartType { get; set; }
		public Color Color { get; set; }
		public int BorderWidth { get; set; } = 1;
		public bool Enabled { get { return bEnabled; } set { bEnabled = value; Changed(); } }
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);
		public bool IsVisibleInLegend { get; set; } = true;
		/// <summary>Points stand at X = 1, 2, 3... instead of at their XValue.</summary>
		public bool IsXValueIndexed { get; set; }
		public bool IsValueShownAsLabel { get { return bValueShownAsLabel; } set { bValueShownAsLabel = value; Changed(); } }
		public string LabelFormat { get; set; } = "";
		public string Legend { get; set; } = "";
		public Color MarkerBorderColor { get; set; }
		public Color MarkerColor { get; set; }
		public int MarkerSize { get; set; } = 5;
		public MarkerStyle MarkerStyle { get { return eMarkerStyle; } set { eMarkerStyle = value; Changed(); } }
		public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
		public ChartValueType XValueType { get; set; }
		public ChartValueType YValueType { get; set; }

		internal double X(int iIndex)
		{
			return IsXValueIndexed ? iIndex + 1 : Points[iIndex].XValue;
		}
	}

	public class SmartLabelStyle
	{
		public bool Enabled { get; set; } = true;
		public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
		public double MaxMovingDistance { get; set; }
		public double MinMovingDistance { get; set; }
	}

	public class DataPoint
	{
		public DataPoint(double fX, double[] aY)
		{
			XValue = fX;
			YValues = aY;
		}

		public double XValue { get; set; }
		public double[] YValues { get; set; }
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		private readonly Series oSeries;

		internal DataPointCollection(Series oSeries)
		{
			this.oSeries = oSeries;
		}

		/// <summary>
		/// Adds a point; a DateTime X is kept as its OLE automation date, and makes a series whose
		/// X value type is Auto a DateTime series.
		/// </summary>
		public int AddXY(object oX, params object[] aY)
		{
			if (oX is DateTime && oSeries.XValueType == ChartValueType.Auto)
				oSeries.XValueType = ChartValueType.DateTime;
			double[] aValues = new double[aY.Length];
			for (int i = 0; i < aY.Length; i++)
				aValues[i] = Convert.ToDouble(aY[i]);
			Add(new DataPoint(oX is DateTime oDate ? oDate.ToOADate() : Convert.ToDouble(oX), aValues));
			return Count - 1;
		}

		protected override void InsertItem(int iIndex, DataPoint oPoint)
		{
			base.InsertItem(iIndex, oPoint);
			oSeries.Changed();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			oSeries.Changed();
		}
	}
}
