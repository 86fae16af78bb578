// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), which
// Mono cannot provide: a chart area with its axes, scale views and cursors. Axis ranges follow
// the enabled series (X from the record numbers of indexed series, Y rounded to a step of
// 1, 2 or 5 x 10^n); the secondary Y axis holds no series here, so it shows the primary scale.
// The area draws its grid, labels, titles, line series, cursor lines and cursor selection.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class ChartArea : ChartNamedElement
	{
		// The colours the framework's default palette gives series without a Color.
		private static readonly Color[] aPalette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191) };

		public ChartArea()
		{
			AxisX = new Axis(this, false, false);
			AxisX2 = new Axis(this, false, true);
			AxisY = new Axis(this, true, false);
			AxisY2 = new Axis(this, true, true);
			CursorX = new Cursor(AxisX);
			CursorY = new Cursor(AxisY);
		}

		public Axis AxisX { get; }
		public Axis AxisX2 { get; }
		public Axis AxisY { get; }
		public Axis AxisY2 { get; }
		public Cursor CursorX { get; }
		public Cursor CursorY { get; }
		public AreaAlignmentOrientations AlignmentOrientation { get; set; }
		public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
		public Color BackColor { get; set; } = Color.White;
		public GradientStyle BackGradientStyle { get; set; }
		public int BorderWidth { get; set; } = 1;
		public Color ShadowColor { get; set; }

		/// <summary>Scales are computed from the data whenever used: this only repaints.</summary>
		public void RecalculateAxesScale()
		{
			Changed();
		}

		internal IEnumerable<Series> EnabledSeries()
		{
			return oChart.Series.Where(oS => oS.Enabled && oS.ChartArea == Name);
		}

		/// <summary>The plot rectangle inside oBounds (the chart's bounds), after titles and axes.</summary>
		internal RectangleF PlotRect(Rectangle oBounds)
		{
			Rectangle oR = oChart.AreaBounds(oBounds);
			float fLeft = oR.Left + 8 + AxisY.Margin(50);
			float fRight = Math.Max(fLeft + 1, oR.Right - 10 - AxisY2.Margin(50));
			float fTop = oR.Top + 8;
			float fBottom = Math.Max(fTop + 1, oR.Bottom - 6 - AxisX.Margin(Chart.oLabelFont.Height + 4));
			return RectangleF.FromLTRB(fLeft, fTop, fRight, fBottom);
		}

		internal void Draw(Graphics g, Rectangle oBounds)
		{
			RectangleF oPlot = PlotRect(oBounds);
			using (SolidBrush oBrush = new SolidBrush(BackColor))
				g.FillRectangle(oBrush, oPlot);
			AxisY.Draw(g, oPlot);
			AxisY2.Draw(g, oPlot);
			AxisX.Draw(g, oPlot);

			double fXMin = AxisX.ScaleView.ViewMinimum, fXMax = AxisX.ScaleView.ViewMaximum;
			double fYMin = AxisY.ScaleView.ViewMinimum, fYMax = AxisY.ScaleView.ViewMaximum;
			GraphicsState oState = g.Save();
			g.IntersectClip(oPlot);
			foreach (Series oSeries in EnabledSeries())
				DrawSeries(g, oPlot, oSeries, fXMin, fXMax, fYMin, fYMax);
			CursorX.Draw(g, oPlot, fXMin, fXMax);
			CursorY.Draw(g, oPlot, fYMin, fYMax);
			g.Restore(oState);
			g.DrawRectangle(Pens.Gray, oPlot.X, oPlot.Y, oPlot.Width, oPlot.Height);
		}

		private void DrawSeries(Graphics g, RectangleF oPlot, Series oSeries, double fXMin, double fXMax, double fYMin, double fYMax)
		{
			// The points in view and one beyond each end, so the line runs to the plot's edges.
			List<PointF> lPoints = new List<PointF>();
			List<double> lValues = new List<double>();
			int iLast = -1;
			for (int i = 0; i < oSeries.Points.Count; i++)
			{
				double fX = oSeries.X(i);
				if (fX < fXMin && i + 1 < oSeries.Points.Count && oSeries.X(i + 1) < fXMin)
					continue;
				if (iLast >= 0 && oSeries.X(iLast) > fXMax)
					break;
				iLast = i;
				double fY = oSeries.Points[i].YValues[0];
				lPoints.Add(new PointF((float)AxisX.ToPixel(fX, oPlot, fXMin, fXMax), (float)AxisY.ToPixel(fY, oPlot, fYMin, fYMax)));
				lValues.Add(fY);
			}
			Color oColor = oSeries.Color.IsEmpty ? aPalette[oChart.Series.IndexOf(oSeries) % aPalette.Length] : oSeries.Color;
			if (lPoints.Count > 1)
				using (Pen oPen = new Pen(oColor, oSeries.BorderWidth))
					g.DrawLines(oPen, lPoints.ToArray());
			using (SolidBrush oMarker = new SolidBrush(oSeries.MarkerColor.IsEmpty ? oColor : oSeries.MarkerColor))
			using (SolidBrush oText = new SolidBrush(oColor))
			using (StringFormat oFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
				for (int i = 0; i < lPoints.Count; i++)
				{
					// Only Square markers are drawn; the real chart also draws circles, diamonds,
					// triangles and crosses, which show no marker here.
					if (oSeries.MarkerStyle == MarkerStyle.Square)
						g.FillRectangle(oMarker, lPoints[i].X - oSeries.MarkerSize / 2F, lPoints[i].Y - oSeries.MarkerSize / 2F, oSeries.MarkerSize, oSeries.MarkerSize);
					if (oSeries.IsValueShownAsLabel)
						g.DrawString(lValues[i].ToString(oSeries.LabelFormat), oSeries.Font, oText, lPoints[i].X, lPoints[i].Y - oSeries.MarkerSize, oFormat);
				}
		}
	}

	public class Axis
	{
		internal readonly ChartArea oArea;
		internal readonly bool bVertical;
		private readonly bool bSecondary;
		private double fMinimum = double.NaN;
		private double fMaximum = double.NaN;

		internal Axis(ChartArea oArea, bool bVertical, bool bSecondary)
		{
			this.oArea = oArea;
			this.bVertical = bVertical;
			this.bSecondary = bSecondary;
			ScaleView = new AxisScaleView(this);
		}

		public AxisScaleView ScaleView { get; }
		public AxisEnabled Enabled { get; set; }
		public IntervalAutoMode IntervalAutoMode { get; set; }
		public bool IsMarginVisible { get; set; } = true;
		public bool IsStartedFromZero { get; set; } = true;
		/// <summary>
		/// The auto-fit settings are only stored: labels always use Chart.oLabelFont, while the
		/// real chart shrinks, wraps or staggers labels to make them fit.
		/// </summary>
		public bool IsLabelAutoFit { get; set; } = true;
		public int LabelAutoFitMaxFontSize { get; set; } = 10;
		public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public Grid MajorGrid { get; } = new Grid();
		public TickMark MajorTickMark { get; } = new TickMark();
		public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
		/// <summary>
		/// ScaleBreakStyle and ScrollBar are only stored and nothing draws them, while the real
		/// chart shows a scroll bar on a zoomed axis when ScrollBar.Enabled is set.
		/// </summary>
		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
		public string Title { get; set; } = "";
		public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8F);
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
		public int LineWidth { get; set; } = 1;
		public TextOrientation TextOrientation { get; set; }

		/// <summary>The set minimum, or (NaN set) the one taken from the data.</summary>
		public double Minimum
		{
			get { double fMin, fMax; AutoRange(out fMin, out fMax); return double.IsNaN(fMinimum) ? fMin : fMinimum; }
			set { fMinimum = value; oArea.Changed(); }
		}

		public double Maximum
		{
			get { double fMin, fMax; AutoRange(out fMin, out fMax); return double.IsNaN(fMaximum) ? fMax : fMaximum; }
			set { fMaximum = value; oArea.Changed(); }
		}

		private bool Visible
		{
			get { return Enabled == AxisEnabled.True || (Enabled == AxisEnabled.Auto && !bSecondary); }
		}

		public double ValueToPixelPosition(double fValue)
		{
			return ToPixel(fValue, oArea.PlotRect(oArea.oChart.ClientRectangle), ScaleView.ViewMinimum, ScaleView.ViewMaximum);
		}

		public double PixelPositionToValue(double fPixel)
		{
			RectangleF oPlot = oArea.PlotRect(oArea.oChart.ClientRectangle);
			double fMin = ScaleView.ViewMinimum, fMax = ScaleView.ViewMaximum;
			if (fMax <= fMin)
				fMax = fMin + 1;
			if (bVertical)
				return fMin + (oPlot.Bottom - fPixel) / oPlot.Height * (fMax - fMin);
			return fMin + (fPixel - oPlot.Left) / oPlot.Width * (fMax - fMin);
		}

		internal double ToPixel(double fValue, RectangleF oPlot, double fMin, double fMax)
		{
			if (fMax <= fMin)
				fMax = fMin + 1;
			if (bVertical)
				return oPlot.Bottom - (fValue - fMin) / (fMax - fMin) * oPlot.Height;
			return oPlot.Left + (fValue - fMin) / (fMax - fMin) * oPlot.Width;
		}

		/// <summary>The room the axis takes beside the plot: its labels and its title.</summary>
		internal float Margin(int iLabels)
		{
			if (!Visible)
				return 0;
			// PlotRect gives a Y axis a fixed 50 pixels for its labels, where the real chart
			// measures the labels it draws.
			return (LabelStyle.Enabled ? iLabels : 0) + (Title == "" ? 0 : TitleFont.Height + 4);
		}

		private void AutoRange(out double fMin, out double fMax)
		{
			if (bVertical && bSecondary)
			{
				oArea.AxisY.AutoRange(out fMin, out fMax);
				return;
			}
			fMin = double.MaxValue;
			fMax = double.MinValue;
			foreach (Series oSeries in oArea.EnabledSeries())
				for (int i = 0; i < oSeries.Points.Count; i++)
				{
					double f = bVertical ? oSeries.Points[i].YValues[0] : oSeries.X(i);
					fMin = Math.Min(fMin, f);
					fMax = Math.Max(fMax, f);
				}
			if (fMin > fMax)
			{
				fMin = 0;
				fMax = 1;
			}
			if (!bVertical)
			{
				// The margin is one record, the spacing of indexed series.
				if (IsMarginVisible)
				{
					fMin -= 1;
					fMax += 1;
				}
				return;
			}
			if (IsStartedFromZero)
			{
				fMin = Math.Min(fMin, 0);
				fMax = Math.Max(fMax, 0);
			}
			if (fMax - fMin < 1e-9)
			{
				fMin -= 1;
				fMax += 1;
			}
			double fStep = Step((fMax - fMin) / 5);
			fMin = Math.Floor(fMin / fStep) * fStep;
			fMax = Math.Ceiling(fMax / fStep) * fStep;
		}

		/// <summary>The nearest step of 1, 2 or 5 x 10^n at or above f.</summary>
		private static double Step(double f)
		{
			double fPower = Math.Pow(10, Math.Floor(Math.Log10(f)));
			double fMantissa = f / fPower;
			return (fMantissa <= 1 ? 1 : fMantissa <= 2 ? 2 : fMantissa <= 5 ? 5 : 10) * fPower;
		}

		/// <summary>
		/// An X label shows the X value of the first enabled series at that record, as a date if the
		/// series holds dates.
		/// </summary>
		private string Label(double fValue)
		{
			Series oSeries = bVertical ? null : oArea.EnabledSeries().FirstOrDefault(oS => oS.Points.Count > 0);
			if (oSeries == null)
				return fValue.ToString(LabelStyle.Format);
			int iIndex = Math.Max(0, Math.Min(oSeries.Points.Count - 1, (int)Math.Round(fValue) - 1));
			double fX = oSeries.IsXValueIndexed ? oSeries.Points[iIndex].XValue : fValue;
			if (oSeries.XValueType == ChartValueType.DateTime)
				return DateTime.FromOADate(fX).ToString(LabelStyle.Format);
			return fX.ToString(LabelStyle.Format);
		}

		internal void Draw(Graphics g, RectangleF oPlot)
		{
			if (!Visible)
				return;
			double fMin = ScaleView.ViewMinimum, fMax = ScaleView.ViewMaximum;
			if (!(fMax > fMin))
				return;
			// X labels are spaced by their width, Y labels about five to the plot.
			double fStep = Step((fMax - fMin) / 5);
			// Spacing here comes only from the range and the label width; LabelStyle.Interval and
			// MajorGrid.Interval are ignored, while the real chart spaces labels and grid lines by
			// them when they are set.
			if (!bVertical)
				fStep = Math.Max(1, Step((fMax - fMin) * (g.MeasureString(Label(fMin), Chart.oLabelFont).Width + 20) / oPlot.Width));
			using (Pen oGrid = new Pen(MajorGrid.LineColor))
			using (StringFormat oFormat = new StringFormat())
			{
				oGrid.DashStyle = Grid.Dash(MajorGrid.LineDashStyle);
				oFormat.Alignment = bVertical ? (bSecondary ? StringAlignment.Near : StringAlignment.Far) : StringAlignment.Center;
				oFormat.LineAlignment = bVertical ? StringAlignment.Center : StringAlignment.Near;
				for (double f = Math.Ceiling(fMin / fStep) * fStep; f <= fMax; f += fStep)
				{
					float fPixel = (float)ToPixel(f, oPlot, fMin, fMax);
					if (MajorGrid.Enabled && !bSecondary)
					{
						if (bVertical)
							g.DrawLine(oGrid, oPlot.Left, fPixel, oPlot.Right, fPixel);
						else
							g.DrawLine(oGrid, fPixel, oPlot.Top, fPixel, oPlot.Bottom);
					}
					if (LabelStyle.Enabled)
					{
						PointF oAt = bVertical ? new PointF(bSecondary ? oPlot.Right + 3 : oPlot.Left - 3, fPixel) : new PointF(fPixel, oPlot.Bottom + 2);
						g.DrawString(Label(f), Chart.oLabelFont, Brushes.Black, oAt, oFormat);
					}
				}
			}
			if (LineWidth > 0)
				using (Pen oLine = new Pen(Color.Black, LineWidth))
				{
					float fAt = bVertical ? (bSecondary ? oPlot.Right : oPlot.Left) : oPlot.Bottom;
					if (bVertical)
						g.DrawLine(oLine, fAt, oPlot.Top, fAt, oPlot.Bottom);
					else
						g.DrawLine(oLine, oPlot.Left, fAt, oPlot.Right, fAt);
				}
			if (Title == "")
				return;
			float fLabels = LabelStyle.Enabled ? (bVertical ? 50 : Chart.oLabelFont.Height + 4) : 0;
			float fTitle = TitleFont.Height + 4;
			GraphicsState oState = g.Save();
			// A Y title reads upwards on the left and downwards on the right.
			if (bVertical)
			{
				g.TranslateTransform(bSecondary ? oPlot.Right + fLabels + fTitle / 2 : oPlot.Left - fLabels - fTitle / 2, oPlot.Top + oPlot.Height / 2);
				g.RotateTransform(bSecondary ? 90 : -90);
			}
			else
				g.TranslateTransform(oPlot.Left + oPlot.Width / 2, oPlot.Bottom + fLabels + fTitle / 2);
			using (StringFormat oFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				g.DrawString(Title, TitleFont, Brushes.Black, 0, 0, oFormat);
			g.Restore(oState);
		}
	}

	public class AxisScaleView
	{
		private readonly Axis oAxis;
		private double fPosition = double.NaN;
		private double fSize = double.NaN;

		internal AxisScaleView(Axis oAxis)
		{
			this.oAxis = oAxis;
		}

		/// <summary>Position and Size read NaN while the axis is not zoomed.</summary>
		public double Position { get { return fPosition; } set { fPosition = value; oAxis.oArea.Changed(); } }
		public double Size { get { return fSize; } set { fSize = value; oAxis.oArea.Changed(); } }
		public double MinSize { get; set; } = double.NaN;
		public DateTimeIntervalType MinSizeType { get; set; }
		public DateTimeIntervalType SizeType { get; set; }
		public double SmallScrollMinSize { get; set; } = 1;
		public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
		public bool Zoomable { get; set; } = true;

		private bool IsZoomed
		{
			get { return !double.IsNaN(fPosition) && !double.IsNaN(fSize); }
		}

		public double ViewMinimum
		{
			get { return IsZoomed ? fPosition : oAxis.Minimum; }
		}

		public double ViewMaximum
		{
			get { return IsZoomed ? fPosition + fSize : oAxis.Maximum; }
		}

		public void Zoom(double fViewStart, double fViewEnd)
		{
			Position = fViewStart;
			Size = fViewEnd - fViewStart;
		}

		/// <summary>
		/// FormChart resets every view (0). The stand-in keeps no zoom history, so any call shows
		/// the whole axis again.
		/// </summary>
		public void ZoomReset(int iNumberOfViews)
		{
			Position = Size = double.NaN;
		}
	}

	public class Cursor
	{
		private readonly Axis oAxis;
		private double fPosition = double.NaN;
		private double fSelectionStart = double.NaN;
		private double fSelectionEnd = double.NaN;

		internal Cursor(Axis oAxis)
		{
			this.oAxis = oAxis;
		}

		public double Position { get { return fPosition; } set { fPosition = value; oAxis.oArea.Changed(); } }
		public double SelectionStart { get { return fSelectionStart; } set { fSelectionStart = value; oAxis.oArea.Changed(); } }
		public double SelectionEnd { get { return fSelectionEnd; } set { fSelectionEnd = value; oAxis.oArea.Changed(); } }
		/// <summary>Positions set from pixels are rounded to this step (0: not rounded).</summary>
		public double Interval { get; set; } = 1;
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
		public bool AutoScroll { get; set; } = true;
		public Color LineColor { get; set; } = Color.Red;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
		public Color SelectionColor { get; set; } = Color.LightGray;

		public void SetCursorPixelPosition(PointF oPoint, bool bRoundToBoundary)
		{
			Position = PixelToValue(oPoint, bRoundToBoundary);
		}

		public void SetSelectionPixelPosition(PointF oStart, PointF oEnd, bool bRoundToBoundary)
		{
			SelectionStart = PixelToValue(oStart, bRoundToBoundary);
			SelectionEnd = PixelToValue(oEnd, bRoundToBoundary);
		}

		/// <summary>The axis value at a pixel, rounded to Interval, kept inside the view if asked.</summary>
		internal double PixelToValue(PointF oPoint, bool bRoundToBoundary)
		{
			double f = oAxis.PixelPositionToValue(oAxis.bVertical ? oPoint.Y : oPoint.X);
			if (Interval > 0)
				f = Math.Round(f / Interval) * Interval;
			if (bRoundToBoundary)
				f = Math.Max(oAxis.ScaleView.ViewMinimum, Math.Min(oAxis.ScaleView.ViewMaximum, f));
			return f;
		}

		internal void Draw(Graphics g, RectangleF oPlot, double fMin, double fMax)
		{
			if (!double.IsNaN(fSelectionStart) && !double.IsNaN(fSelectionEnd))
			{
				float fA = (float)oAxis.ToPixel(fSelectionStart, oPlot, fMin, fMax);
				float fB = (float)oAxis.ToPixel(fSelectionEnd, oPlot, fMin, fMax);
				RectangleF oR = oAxis.bVertical ? RectangleF.FromLTRB(oPlot.Left, Math.Min(fA, fB), oPlot.Right, Math.Max(fA, fB)) : RectangleF.FromLTRB(Math.Min(fA, fB), oPlot.Top, Math.Max(fA, fB), oPlot.Bottom);
				using (SolidBrush oBrush = new SolidBrush(Color.FromArgb(120, SelectionColor)))
					g.FillRectangle(oBrush, oR);
			}
			if (double.IsNaN(fPosition))
				return;
			float fAt = (float)oAxis.ToPixel(fPosition, oPlot, fMin, fMax);
			using (Pen oPen = new Pen(LineColor) { DashStyle = Grid.Dash(LineDashStyle) })
				if (oAxis.bVertical)
					g.DrawLine(oPen, oPlot.Left, fAt, oPlot.Right, fAt);
				else
					g.DrawLine(oPen, fAt, oPlot.Top, fAt, oPlot.Bottom);
		}
	}

	public class LabelStyle
	{
		public bool Enabled { get; set; } = true;
		public string Format { get; set; } = "";
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public bool IsStaggered { get; set; }
		public bool TruncatedLabels { get; set; }
	}

	public class Grid
	{
		public bool Enabled { get; set; } = true;
		public double Interval { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;

		internal static DashStyle Dash(ChartDashStyle eStyle)
		{
			// Only Dash and Dot are kept and every other style gives a solid line, while the real
			// chart also draws the dash-dot patterns.
			return eStyle == ChartDashStyle.Dash ? DashStyle.Dash : eStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
		}
	}

	/// <summary>
	/// Tick marks are never drawn, because Axis.Draw does not use MajorTickMark, while the real
	/// chart draws major tick marks by default.
	/// </summary>
	public class TickMark : Grid
	{
	}

	public class AxisScaleBreakStyle
	{
		public BreakLineStyle BreakLineStyle { get; set; }
		public bool Enabled { get; set; }
		public double Spacing { get; set; }
	}

	public class AxisScrollBar
	{
		public Color ButtonColor { get; set; }
		public ScrollBarButtonStyles ButtonStyle { get; set; }
		public bool Enabled { get; set; } = true;
		public bool IsPositionedInside { get; set; }
		public double Size { get; set; }
	}

	public class ChartArea3DStyle
	{
		public int WallWidth { get; set; }
	}
}
