/*
 * Tests two-route mode, routes read from Setting/Way.txt, branch finding by FindVertex, and route
 * drawing. The drawing test reads pixels from the GraphABC buffer at edge midpoints that
 * EdgeMiddle computes from cell names.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using B = Button.Button;
using D = Describe.Describe;
using G = Generate.Generate;

namespace Project_Altalix.Tests
{
	public class RouteTests
	{
		[Fact]
		public void TwoRoutesDifferAndCostTheLeast()
		{
			App.Start();
			B.ManyWaysButton.OnClick();
			// Clicking toggles the mode, and the label shows that two-route mode is on.
			Assert.Equal("Два пути", B.ManyWaysButton.Text);
			B.GenerateButton.OnClick();

			App.AssertRoute(D.Current_Way);
			App.AssertRoute(D.Second_way);
			Assert.NotEqual(D.Current_Way, D.Second_way);
			int least = App.LeastCost();
			Assert.Equal(least, App.Cost(D.Current_Way));
			Assert.Equal(least, App.Cost(D.Second_way));
			string[] answers = App.AnswerLines();
			// In two-route mode the second route is the second-to-last answer line, just before
			// the cost.
			Assert.Equal("Граф - " + D.FileName + ".Второй Путь: " + string.Join("  ", D.Second_way), answers[answers.Length - 2].Trim());
		}

		[Fact]
		public void FindVertexFindsNoBranchWithoutATie()
		{
			// Powers of two: no two routes to a cell cost the same.
			App.Grid(new[,] { { 0, 1, 2 }, { 4, 8, 16 }, { 32, 64, 128 } });
			// The route runs along the top row and down the last column; with no equal totals,
			// FindVertex is expected to leave SecondVertex false.
			D.Current_Way = new[] { "a-1", "b-1", "c-1", "c-2", "c-3" };
			G.ValWayCheck();
			G.FindVertex();
			Assert.False(D.SecondVertex);
		}

		[Fact]
		public void RouteFromFileIsOneOfThatDifficultysRoutes()
		{
			App.Start();
			B.FileWayButton.OnClick();
			Assert.Equal("Путь из файла", B.FileWayButton.Text);
			B.IncreaseDifficultyButton.OnClick();
			B.GenerateButton.OnClick();

			// The third line of the file is read, and its first five characters, a prefix such as
			// "1 -> " as in the next test, are skipped before splitting the routes on ';'.
			string[] routes = File.ReadAllLines(Path.Combine(App.Folder, "Setting", "Way.txt"))[2].Substring(5).Split(';');
			Assert.False(D.WayError);
			Assert.Contains(string.Join(" ", D.Current_Way), routes);
			Assert.Equal(App.LeastCost(), App.Cost(D.Current_Way));
		}

		[Fact]
		public void RouteFromFileThatEndsElsewhereIsAnError()
		{
			App.InFolder("wrong", folder =>
			{
				Directory.CreateDirectory(Path.Combine(folder, "Setting"));
				// On a 7 by 3 grid the last cell is g-3, but this route stops at c-2, so
				// WayFromFile is expected to set WayError.
				File.WriteAllLines(Path.Combine(folder, "Setting", "Way.txt"), new[] { "routes", "1 -> a-1 b-1 c-1 c-2;" });
				D.dif = 1;
				D.GraphWidth = 7;
				D.GraphHeight = 3;
				G.GenerateGraph();
				G.WayFromFile();
				Assert.True(D.WayError);
			});
		}

		/// <summary>
		/// The buffer is read under LockGraphics, and the finally block unlocks it even if GetPixel
		/// throws.
		/// </summary>
		static Color Pixel(int x, int y)
		{
			GraphABC.GraphABC.LockGraphics();
			try { return GraphABC.GraphABC.GraphBufferBitmap().GetPixel(x, y); }
			finally { GraphABC.GraphABC.UnLockGraphics(); }
		}

		/// <summary>The middle of the edge between two adjacent cells, as DrawGraph places them.</summary>
		static Point EdgeMiddle(string from, string to)
		{
			// Only characters 0 and 2 of a name are read, so rows must be one digit. For example,
			// a-1 to b-1 on a 6 by 6 grid gives j = 1, i = 1, x = (1 + 3) * 70 = 280 and y = (1 +
			// 1) * 70 + 5 = 145; the cells share a row, so the point is (315, 145).
			int j = Math.Min(from[0], to[0]) - 'a' + 1, i = Math.Min(from[2], to[2]) - '0';
			int x = (j + D.GraphWidth / 2) * 70, y = (i + (2 - D.GraphHeight / 6)) * 70 + 5;
			return from[2] == to[2] ? new Point(x + 35, y) : new Point(x, y + 35);
		}

		[Theory]
		[InlineData(1)]
		[InlineData(5)]
		public void ShowingTheRouteDrawsItsEdgesRedAndHidingDrawsThemBlack(int dif)
		{
			App.Start();
			for (int k = 1; k < dif; k++) B.IncreaseDifficultyButton.OnClick();
			B.GenerateButton.OnClick();
			var onRoute = Enumerable.Range(1, D.Current_Way.Length - 1).Select(k => EdgeMiddle(D.Current_Way[k - 1], D.Current_Way[k])).ToArray();
			string[] right = { "a-1", "b-1" }, down = { "a-1", "a-2" };
			// From a-1 the route's first step decides which of the two possible first edges it
			// does not use.
			string[] off = D.Current_Way[1] == "b-1" ? down : right;

			B.ShowWayButton.OnClick();
			Assert.Equal("Скрыть путь", B.ShowWayButton.Text);
			// Colours are compared with ToArgb because Color equality also compares named state,
			// and a pixel read back is never a named colour.
			foreach (Point p in onRoute) Assert.Equal(Color.Red.ToArgb(), Pixel(p.X, p.Y).ToArgb());
			Point o = EdgeMiddle(off[0], off[1]);
			Assert.Equal(Color.Black.ToArgb(), Pixel(o.X, o.Y).ToArgb());

			B.ShowWayButton.OnClick();
			Assert.Equal("Показать Путь", B.ShowWayButton.Text);
			foreach (Point p in onRoute) Assert.Equal(Color.Black.ToArgb(), Pixel(p.X, p.Y).ToArgb());
		}
	}
}
