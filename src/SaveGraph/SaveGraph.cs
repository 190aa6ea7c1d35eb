/*
 * Saves the current exercise as files. NextNameFile finds the first unused number and stores it in
 * FileName, which names both the PNG that DrawGraphFile draws and the lines that WayFile appends
 * to the answers file. DrawGraphFile also resets GraphHeight and GraphWidth from dif, so Graph
 * must hold at least that many rows and columns. WayFile reads the routes in Current_Way and
 * Second_way and the totals kept on the grid's last cell.
 */
namespace SaveGraph
{
	[SaveGraphAttribute]
	public class SaveGraph
	{
		public static void Placeholder()
		{
		}
		
		/// <summary>
		/// Counts up from 1 until "Граф - n.png" does not exist; if files 1 and 2 exist, FileName
		/// becomes 3. Only the PNG is checked, not the answers file.
		/// </summary>
		public static void NextNameFile()
		{
			int n;
			n = 1;
			while (true)
			{
				if (PABCSystem.PABCSystem.FileExists("Граф - " + PABCSystem.PABCSystem.IntToStr(n)+@".png") == false)
				{
					break;
				}
				n++;
			}
			Describe.Describe.FileName = n;
		}
		
		public static void DrawGraphFile()
		{
			// Grid size comes from the difficulty: dif 3 gives 5 rows and 6 + 1 = 7 columns.
			Describe.Describe.GraphHeight = 2 + Describe.Describe.dif;
			Describe.Describe.GraphWidth = 6 + Describe.Describe.dif % 2;
			int i;
			int j;
			// The height leaves room for the rows plus a shift of 2 - H/6 rows; with 5 rows that
			// is (5 + 1 + 2) * 70 = 560 pixels.
			GraphABC.Picture pic = new GraphABC.Picture(1000, (Describe.Describe.GraphHeight + 1 + (2 - Describe.Describe.GraphHeight / 6)) * 70);
			GraphABC.GraphABC.Pen().Color = System.Drawing.Color.White;
			GraphABC.GraphABC.Brush().Color = System.Drawing.Color.White;
			pic.Rectangle(0, 0, 1000, 625);
			GraphABC.GraphABC.Font().Size = 15;
			GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;
			pic.TextOut(5, 2, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName));
			GraphABC.GraphABC.Font().Size = 12;
			pic.TextOut(5, 30, Describe.Describe.s);
			GraphABC.GraphABC.Pen().Color = System.Drawing.Color.White;
			GraphABC.GraphABC.Brush().Color = System.Drawing.Color.White;
			// Whitens everything below y 50, so the title and the line from s stay on top.
			pic.Rectangle(0, 50, 1000, 625);
			int horizontalLines = 9;
			for (i = 1; i <= horizontalLines; i++)
			{
				pic.Line(0, i * 70 + 5, 1000, i * 70 + 5, GraphABC.GraphABC.ARGB(60, 60, 60, 60));
			}
			int verticalLines = 14;
			for (i = 1; i <= verticalLines; i++)
			{
				pic.Line(i * 70, 55, i * 70, 635, GraphABC.GraphABC.ARGB(60, 60, 60, 60));
			}
			GraphABC.GraphABC.Font().Size = 12;
			GraphABC.GraphABC.Font().Color = GraphABC.GraphABC.RGB(130, 130, 130);
			pic.TextOut(5, 85, "Сложность графа: " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.dif));
			GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;
			for (i = 1; i <= Describe.Describe.GraphHeight; i++)
			{
				for (j = 1; j <= Describe.Describe.GraphWidth; j++)
				{
					// The start a-1 and the goal, the last cell of the last row, are shaded grey.
					if ((i == 1) & (j == 1) || (i == Describe.Describe.GraphHeight) & (j == Describe.Describe.GraphWidth))
						GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.RGB(190, 190, 190);
					else
						GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.RGB(255, 255, 255);
					// Cell centre: x = (j + W/2) * 70, y = (i + 2 - H/6) * 70 + 5; with 7 columns,
					// cell a sits at x = (1 + 3) * 70 = 280.
					pic.Circle((j + Describe.Describe.GraphWidth / 2) * 70, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 5, 25);
					GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;
					// Two lines one pixel apart make a thicker edge to the right-hand neighbour;
					// the last column has none.
					if (j != Describe.Describe.GraphWidth)
					{
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70 + 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 6, (j + 1 + Describe.Describe.GraphWidth / 2) * 70 - 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 6);
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70 + 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 5, (j + 1 + Describe.Describe.GraphWidth / 2) * 70 - 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 5);
					}
					// Same doubled edge down to the cell below, skipped on the last row.
					if (i != Describe.Describe.GraphHeight)
					{
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70 + 1, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 25 + 5, (j + Describe.Describe.GraphWidth / 2) * 70 + 1, (i + 1 + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 25 + 5);
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70,(i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 25 + 5,(j + Describe.Describe.GraphWidth / 2) * 70,(i + 1 + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 25 + 5);
					}
					GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);
					GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
					GraphABC.GraphABC.Font().Size = 14;
					// A one-digit cost (_Val / 10 == 0) is moved 5 pixels right to sit centred;
					// a-1 never shows its cost.
					if (Describe.Describe.Graph[i - 1][j - 1]._Val / 10 == 0 & (j != 1 || i != 1))
					{
						pic.TextOut((j + Describe.Describe.GraphWidth / 2) * 70 - 12 + 7, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 6, PABCSystem.PABCSystem.IntToStr(Describe.Describe.Graph[i - 1][j - 1]._Val));
					}
					else if (j != 1 || i != 1)
					{
						pic.TextOut((j + Describe.Describe.GraphWidth / 2) * 70 - 12 + 2, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 6, PABCSystem.PABCSystem.IntToStr(Describe.Describe.Graph[i - 1][j - 1]._Val));
					}
					if (i == 1 & j == 1)
					{
						// a-1 shows "Start" in place of its cost.
						pic.TextOut((j + Describe.Describe.GraphWidth / 2) * 70 - 12 - 7, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 6, @"Start");
					}
					GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);
					GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
					GraphABC.GraphABC.Font().Size = 24;
					// Row numbers on the left, column letters on top (Chr(96 + j) gives a for 1)
					// and "0" in the corner; these are drawn again for every cell.
					pic.TextOut(Describe.Describe.GraphWidth / 2 * 70 - 9, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 13, PABCSystem.PABCSystem.IntToStr(i));
					pic.TextOut((j + Describe.Describe.GraphWidth / 2) * 70 - 9, (2 - Describe.Describe.GraphHeight / 6) * 70 - 13, PABCSystem.PABCSystem.Chr(96 + j).ToString());
					pic.TextOut(Describe.Describe.GraphWidth / 2 * 70 - 9, (2 - Describe.Describe.GraphHeight / 6) * 70 - 13, @"0");
					GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);
					GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
					GraphABC.GraphABC.Font().Size = 14;
					// Saving sits inside the cell loop, so the file is written once per cell and
					// the last write holds the finished picture.
					pic.Save("Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".png");
				}
			}
		}
		
		/// <summary>
		/// Appends three lines under the current file number to the answers file: the first route,
		/// the second route or "нет", and the cost.
		/// </summary>
		public static void WayFile()
		{
			PABCSystem.PABCSystem.Assign(Describe.Describe.f, @"Правильные пути.txt");
			PABCSystem.PABCSystem.Append(Describe.Describe.f);
			PABCSystem.PABCSystem.Write(Describe.Describe.f, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".Первый Путь: ");
			int i;
			for (i = 0; i <= PABCSystem.PABCSystem.Length(Describe.Describe.Current_Way) - 1; i++)
			{
				PABCSystem.PABCSystem.Write(Describe.Describe.f, Describe.Describe.Current_Way[i] + "  ");
			}
			PABCSystem.PABCSystem.Writeln(Describe.Describe.f, "");
			PABCSystem.PABCSystem.Write(Describe.Describe.f, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".Второй Путь: ");
			// Length returns 0 for a null array too, so a missing second route also writes "нет".
			if (PABCSystem.PABCSystem.Length(Describe.Describe.Second_way) > 0)
			{
				for (i = 0; i <= PABCSystem.PABCSystem.Length(Describe.Describe.Second_way) - 1; i++)
				{
					PABCSystem.PABCSystem.Write(Describe.Describe.f, Describe.Describe.Second_way[i] + "  ");
				}
			}
			else
			{
				PABCSystem.PABCSystem.Write(Describe.Describe.f, @"нет");
			}
			PABCSystem.PABCSystem.Writeln(Describe.Describe.f, "");
			PABCSystem.PABCSystem.Write(Describe.Describe.f, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".Стоимость: ");
			// The cost is the _NewMinWayVal of the last cell of Graph's last row, found through
			// the array lengths rather than GraphHeight and GraphWidth.
			PABCSystem.PABCSystem.Write(Describe.Describe.f, Describe.Describe.Graph[PABCSystem.PABCSystem.Length(Describe.Describe.Graph) - 1][PABCSystem.PABCSystem.Length(Describe.Describe.Graph[PABCSystem.PABCSystem.Length(Describe.Describe.Graph) - 1]) - 1].
				_NewMinWayVal + @" " + "\r");
			PABCSystem.PABCSystem.Writeln(Describe.Describe.f, "");
			// Shows the saved number on the window as well.
			GraphABC.GraphABC.TextOut(5, 105, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName));
			// Closing disposes the writer so the appended text reaches the file.
			PABCSystem.PABCSystem.Close(Describe.Describe.f);
		}
	};
	
	/// <summary>
	/// An empty marker attribute; it carries no data.
	/// </summary>
	public class SaveGraphAttribute : System.Attribute
	{
		public SaveGraphAttribute()
		{
		}
	};
}
namespace SaveGraph_implementation______
{
	[SaveGraphImplementationAttribute]
	public class SaveGraph_implementation______
	{
		public static void EmptyHook()
		{
		}
	};
	
	public class SaveGraphImplementationAttribute : System.Attribute
	{
		public SaveGraphImplementationAttribute()
		{
		}
	};
}
