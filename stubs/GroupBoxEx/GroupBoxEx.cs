// Stand-in for the GroupBoxEx control library, which cannot be had: a GroupBox with the
// properties the designers of this program set. It paints its panel colour, its border and its
// caption (unless CaptionVisible is off); the shapes, corner radius, shadow and background image
// are kept but not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace GroupBoxEx
{
	public class GroupBoxEx : GroupBox
	{
		public enum PanelType { Square, Rounded, RoundRectangle, RoundedRectangleTop, Shape3 }

		public Image BackgroundPanelImage { get; set; }
		public int Border_Width { get; set; } = 1;
		public bool CaptionVisible { get; set; } = true;
		public int CornerRadius { get; set; }
		public bool DrawGroupBorder { get; set; } = true;
		public bool DropShadowVisible { get; set; }
		public Color GroupBorderColor { get; set; } = Color.Black;
		public Color GroupPanelColor { get; set; } = Color.Transparent;
		public PanelType GroupPanelShape { get; set; }
		public Color TextBackColor { get; set; } = Color.Transparent;
		public Color TextBorderColor { get; set; } = Color.Black;

		protected override void OnPaint(PaintEventArgs e)
		{
			Size oTextSize = TextRenderer.MeasureText(Text, Font);
			int iTop = oTextSize.Height / 2;
			Rectangle oPanel = new Rectangle(0, iTop, Width - 1, Height - iTop - 1);
			using (SolidBrush oBrush = new SolidBrush(GroupPanelColor))
				e.Graphics.FillRectangle(oBrush, oPanel);
			if (DrawGroupBorder)
				using (Pen oPen = new Pen(GroupBorderColor, Border_Width))
					e.Graphics.DrawRectangle(oPen, oPanel);
			if (CaptionVisible && Text != "")
			{
				Rectangle oCaption = new Rectangle(8, 0, oTextSize.Width, oTextSize.Height);
				using (SolidBrush oBrush = new SolidBrush(TextBackColor))
					e.Graphics.FillRectangle(oBrush, oCaption);
				TextRenderer.DrawText(e.Graphics, Text, Font, oCaption, ForeColor);
			}
		}
	}
}
