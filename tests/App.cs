using System;
using System.IO;
using System.Linq;
using D = Describe.Describe;

namespace Project_Altalix.Tests
{
	/// <summary>
	/// The program as its start joins it, in a folder of its own that holds Setting/. The tests
	/// share this one window and the program's state.
	/// </summary>
	static class App
	{
		public static readonly string Folder = Path.Combine(Path.GetTempPath(), "altalix-tests-" + Guid.NewGuid().ToString("N"));

		static App()
		{
			string setting = Path.Combine(Folder, "Setting");
			Directory.CreateDirectory(setting);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting")))
				File.Copy(file, Path.Combine(setting, Path.GetFileName(file)));
			Environment.CurrentDirectory = Folder;
			Project_Altalix.InitializeApplication();
		}

		/// <summary>A fresh start screen, as Main leaves it.</summary>
		public static void Start()
		{
			Environment.CurrentDirectory = Folder;
			ABCObjects_implementation______.ABCObjects_implementation______.UiElementList.Clear();
			GraphABC.GraphABC.Window().Clear();
			Project_Altalix.CreateButtons();
		}

		/// <summary>Runs test with the working folder set to a new subfolder of Folder.</summary>
		public static void InFolder(string name, Action<string> test)
		{
			string folder = Path.Combine(Folder, name);
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
			try { test(folder); }
			finally { Environment.CurrentDirectory = Folder; }
		}

		/// <summary>The non-empty lines of the answers file in Folder; none while it is missing.</summary>
		public static string[] AnswerLines()
		{
			string answers = Path.Combine(Folder, "Правильные пути.txt");
			return File.Exists(answers) ? File.ReadAllLines(answers).Where(l => l.Trim() != "").ToArray() : new string[0];
		}

		public static void AssertWindow(int width, int height)
		{
			Xunit.Assert.Equal(width, GraphABC.GraphABC.WindowWidth());
			Xunit.Assert.Equal(height, GraphABC.GraphABC.WindowHeight());
		}

		public static Describe.ClassVertex Cell(string name) => D.Graph.SelectMany(row => row).Single(v => v._Name == name);

		public static string LastCell => "" + (char)('a' + D.GraphWidth - 1) + "-" + D.GraphHeight;

		/// <summary>The costs of the route's cells after a-1, added up.</summary>
		public static int Cost(string[] route) => route.Skip(1).Sum(name => Cell(name)._Val);

		/// <summary>The least cost from a-1 to the last cell, found by trying every step until none helps.</summary>
		public static int LeastCost()
		{
			int h = D.GraphHeight, w = D.GraphWidth;
			var best = new int[h, w];
			for (int i = 0; i < h; i++) for (int j = 0; j < w; j++) best[i, j] = int.MaxValue / 2;
			best[0, 0] = 0;
			for (bool changed = true; changed;)
			{
				changed = false;
				for (int i = 0; i < h; i++)
					for (int j = 0; j < w; j++)
						foreach (var (di, dj) in new[] { (1, 0), (-1, 0), (0, 1), (0, -1) })
						{
							int pi = i + di, pj = j + dj;
							if (pi < 0 || pj < 0 || pi >= h || pj >= w) continue;
							int through = best[pi, pj] + D.Graph[i][j]._Val;
							if (through < best[i, j]) { best[i, j] = through; changed = true; }
						}
			}
			return best[h - 1, w - 1];
		}

		/// <summary>Asserts that route runs from a-1 to the last cell through adjacent cells, each once.</summary>
		public static void AssertRoute(string[] route)
		{
			Xunit.Assert.Equal("a-1", route[0]);
			Xunit.Assert.Equal(LastCell, route[route.Length - 1]);
			Xunit.Assert.Equal(route.Length, route.Distinct().Count());
			for (int k = 1; k < route.Length; k++)
			{
				int step = Math.Abs(route[k][0] - route[k - 1][0]) + Math.Abs(route[k][2] - route[k - 1][2]);
				Xunit.Assert.True(step == 1, route[k - 1] + " and " + route[k] + " are not adjacent");
			}
		}

		/// <summary>A grid of the given costs; a-1 is the first, and the totals start unset.</summary>
		public static void Grid(int[,] costs)
		{
			D.GraphHeight = costs.GetLength(0);
			D.GraphWidth = costs.GetLength(1);
			D.Graph = new Describe.ClassVertex[D.GraphHeight][];
			for (int i = 0; i < D.GraphHeight; i++)
			{
				D.Graph[i] = new Describe.ClassVertex[D.GraphWidth];
				for (int j = 0; j < D.GraphWidth; j++)
					D.Graph[i][j] = new Describe.ClassVertex { _Name = (char)('a' + j) + "-" + (i + 1), _Val = costs[i, j] };
			}
		}
	}
}
