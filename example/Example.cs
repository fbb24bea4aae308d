/*
 * Shows a window filled by a pie chart of the numeric command-line arguments; any non-number
 * throws before the window opens.
 */
using System;
using System.Windows.Forms;
using DraleVio.ScPl.Windows;

static class Example
{
	[STAThread]
	static void Main(string[] args)
	{
		Form form = new Form();
		PieChart chart = new PieChart();
		chart.Dock = DockStyle.Fill;
		chart.Data = Array.ConvertAll(args, double.Parse);
		form.Controls.Add(chart);
		Application.Run(form);
	}
}
