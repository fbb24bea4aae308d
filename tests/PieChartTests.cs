/*
 * Tests render a PieChart off screen into a bitmap and probe single pixels, counting any pixel
 * darker than half brightness as drawn, to check slice order, empty data and circle fitting.
 */
using System.Drawing;
using DraleVio.ScPl.Windows;
using Xunit;

public class PieChartTests
{
	static Bitmap Draw(int width, int height, double[] data)
	{
		PieChart chart = new PieChart();
		chart.Size = new Size(width, height);
		chart.Data = data;
		Bitmap bitmap = new Bitmap(width, height);
		chart.DrawToBitmap(bitmap, new Rectangle(0, 0, width, height));
		return bitmap;
	}

	static bool Drawn(Bitmap bitmap, int x, int y)
	{
		// Brightness below 0.5 counts as ink; lighter pixels count as background.
		return bitmap.GetPixel(x, y).GetBrightness() < 0.5;
	}

	[Fact]
	public void SlicesFollowEachOther()
	{
		// Values 1, 1 and 2 give shares of a quarter, a quarter and a half of the circle centred
		// at 50,50.
		Bitmap b = Draw(101, 101, new double[] { 1, 1, 2 });
		Assert.True(Drawn(b, 75, 50));
		Assert.True(Drawn(b, 50, 75));
		Assert.True(Drawn(b, 25, 50));
		Assert.False(Drawn(b, 50, 25));
		// The last slice starts where the others end, so its arc runs over the top.
		Assert.True(Drawn(b, 50, 0));
	}

	[Fact]
	public void NothingIsDrawnWithoutData()
	{
		Bitmap b = Draw(101, 101, null);
		for (int x = 0; x < 101; ++x)
			for (int y = 0; y < 101; ++y)
				Assert.False(Drawn(b, x, y));
		// Values that sum to zero have no shares to draw.
		Assert.False(Drawn(Draw(101, 101, new double[] { 0, 0 }), 25, 25));
	}

	[Fact]
	public void FitsACentredCircleWhenNotSquare()
	{
		// A 201 by 101 area fits a circle of diameter 101 centred at 100,50, touching the top and
		// bottom edges.
		Bitmap wide = Draw(201, 101, new double[] { 1, 3 });
		Assert.True(Drawn(wide, 105, 50));
		Assert.True(Drawn(wide, 100, 0));
		Assert.True(Drawn(wide, 100, 100));
		Bitmap tall = Draw(101, 201, new double[] { 1, 3 });
		Assert.True(Drawn(tall, 55, 100));
		Assert.True(Drawn(tall, 0, 100));
		Assert.True(Drawn(tall, 100, 100));
	}
}
