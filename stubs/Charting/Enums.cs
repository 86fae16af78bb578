// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), which
// Mono cannot provide (its assembly throws NotImplementedException) and no registry serves: the
// enumerations FormChart's designer sets, with the values it uses.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
	[Flags] public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2, All = 3 }
	public enum AxisEnabled { Auto, True, False }
	public enum IntervalAutoMode { FixedCount, VariableCount }
	[Flags] public enum LabelAutoFitStyles { None = 0, StaggeredLabels = 4, LabelsAngleStep30 = 8, WordWrap = 64 }
	public enum DateTimeIntervalType { Auto, Seconds, Minutes }
	public enum ChartDashStyle { NotSet, Dash, Dot, Solid }
	public enum BreakLineStyle { None, Straight }
	public enum ScrollBarButtonStyles { None, SmallScroll }
	public enum TextOrientation { Auto, Rotated90 }
	public enum GradientStyle { None, TopBottom, DiagonalRight }
	public enum SeriesChartType { Line }
	public enum ChartValueType { Auto, Double, DateTime }
	public enum MarkerStyle { None, Square }
	public enum LabelOutsidePlotAreaStyle { Partial, Yes, No }
}
