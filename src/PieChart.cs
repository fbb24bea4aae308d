using System.ComponentModel; 
using System.Drawing;
using System.Windows.Forms;

namespace DraleVio.ScPl.Windows
{
	/// <summary>
	/// Draws the values in Data as the slices of a pie.
	/// </summary>
	public class PieChart : System.Windows.Forms.UserControl
	{
		private System.Drawing.Graphics g;
		private System.ComponentModel.Container components = null;
		private double[] values;
		public double[] Data
		{ set { values = value; } get { return values; }}

		public PieChart()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Paint += new PaintEventHandler(this.GraphPaint);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PieChart
			// 
			this.Name = "PieChart";
		}
		#endregion

		private void GraphPaint(object sender, PaintEventArgs e)
		{
			// Nothing is drawn until Data has been set.
			if (values == null)
				return;
			g = e.Graphics;
			Pen p = new Pen(Color.Black);
			double total = 0;
			int i;
			for (i = 0; i < values.Length; ++i)
				total += values[i];
			double aggregate = 0;
			int left = 0;
			// One pixel less than the control's size, so the outline drawn at the right and bottom
			// edges stays inside the visible area.
			int wide = this.Width-1;
			int top = 0;
			int tall = this.Height-1;
			int diff = tall-wide;
			if ( diff > 0 )
			{
				top += diff/2;
				tall -= diff;
			}
			else
			{
				left -= diff/2;
				wide += diff;
			}
			for ( i = 0; total != 0 && i < values.Length; ++i )
			{
				// Each sweep is the value's share of 360 degrees, starting where the previous
				// slice ended; for Data {1, 3} the slices span 0 to 90 and 90 to 360.
				g.DrawPie(p, left, top, wide, tall, (float)aggregate, (float)(values[i]/total*360));
				aggregate += values[i]/total*360;
			}
			p.Dispose();
		}
	}
}
