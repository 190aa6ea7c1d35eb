/*
 * Tests generation both by clicking buttons and by calling Generate's static steps directly, then
 * read the results back from the shared static fields of Describe. The click tests begin with
 * App.Start. The direct tests first set dif, GraphWidth and GraphHeight and then call the steps in
 * the order GenerateGraph, GenerateRightWay, GenerateGraphVal, ValWayCheck, ReadWayCheck, because
 * each step works on what the one before it left in Describe.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using B = Button.Button;
using D = Describe.Describe;
using G = Generate.Generate;

namespace Project_Altalix.Tests
{
	public class GenerateTests
	{
		[Fact]
		public void GenerateSavesEveryExerciseOfTheBatch()
		{
			App.Start();
			// One click here is expected to make a batch of two exercises, so two pictures and six
			// answer lines should be added.
			B.IncreaseCountButton.OnClick();
			// Files and lines are counted before generating so that only the additions are
			// compared, whatever the folder already holds.
			int pictures = Directory.GetFiles(App.Folder, "Граф - *.png").Length;
			int lines = App.AnswerLines().Length;
			B.GenerateButton.OnClick();

			Assert.Equal(2, D.N_Window);
			Assert.Equal(pictures + 2, Directory.GetFiles(App.Folder, "Граф - *.png").Length);
			string[] added = App.AnswerLines().Skip(lines).ToArray();
			// There are three lines per exercise, and indices 3 to 5 belong to the last exercise,
			// whose FileName and Current_Way are still in Describe.
			Assert.Equal(6, added.Length);
			App.AssertRoute(D.Current_Way);
			int cost = App.Cost(D.Current_Way);
			Assert.Equal(App.LeastCost(), cost);
			Assert.Equal(cost, D.Graph[D.GraphHeight - 1][D.GraphWidth - 1]._NewMinWayVal);
			string name = "Граф - " + D.FileName;
			Assert.True(File.Exists(Path.Combine(App.Folder, name + ".png")));
			Assert.Equal(name + ".Первый Путь: " + string.Join("  ", D.Current_Way), added[3].Trim());
			Assert.Equal(name + ".Второй Путь: нет", added[4].Trim());
			Assert.Equal(name + ".Стоимость: " + cost, added[5].Trim());
		}

		[Fact]
		public void ValWayCheckFindsLeastTotalsAlsoUpAndLeft()
		{
			// The cheap cells run right, down the last column, back left and down the first.
			App.Grid(new[,] { { 0, 1, 1 }, { 99, 99, 1 }, { 1, 1, 1 }, { 1, 99, 99 }, { 1, 1, 1 } });
			G.ValWayCheck();
			// The letter is the column and the digit is the row: 0 at a-1, then b-1, c-1, c-2,
			// c-3, b-3 and a-3 each add 1, giving 6, while going straight down through a-2 costs
			// 99.
			Assert.Equal(6, App.Cell("a-3")._NewMinWayVal);
			// From a-3 the path continues through a-4, a-5, b-5 and c-5, adding 1 at each cell: 6
			// + 4 = 10.
			Assert.Equal(10, App.Cell("c-5")._NewMinWayVal);
		}

		[Fact]
		public void GeneratedCostsMakeTheChosenRouteTheOneReadBack()
		{
			D.dif = 4;
			D.GraphWidth = 6;
			D.GraphHeight = 6;
			G.GenerateGraph();
			G.GenerateRightWay();
			G.GenerateGraphVal();
			G.ValWayCheck();
			G.ReadWayCheck();
			// The values drawn for difficulty 4 must make the route read back from the totals the
			// same as the route GenerateRightWay chose.
			Assert.True(G.CurrentWayCheck(D.New_Way, D.Current_Way));
			Assert.Equal(D.Current_Way, D.New_Way);
		}

		[Fact]
		public void PossibleActionAtStartIsDownOrRight()
		{
			// From a-1 on a 7 by 3 grid, moving up or left would leave the grid, and the answer is
			// expected in the order down, then right.
			Assert.Equal(new[] { "down", "right" }, G.PossibleAction(7, 3, new[] { "a-1" }));
		}

		[Fact]
		public void NextNameFileTakesTheLowestFreeNumber()
		{
			// With numbers 1 and 3 taken, the lowest free gap, 2, is expected rather than one more
			// than the largest number.
			App.InFolder("names", folder =>
			{
				File.WriteAllText(Path.Combine(folder, "Граф - 1.png"), "");
				File.WriteAllText(Path.Combine(folder, "Граф - 3.png"), "");
				SaveGraph.SaveGraph.NextNameFile();
				Assert.Equal(2, D.FileName);
			});
		}
	}
}
