/*
 * Draws a grid-shaped graph of numbered nodes on the GraphABC window, using shared static state in
 * Describe.Describe: the size of the grid, the node values, and two routes given as arrays of node
 * names. DrawGraph must run before DrawWay, CloseWay and WriteWay. It derives GraphHeight and
 * GraphWidth from dif, and the other methods loop over those values and use them to place what
 * they draw. Every node centre is ((j + GraphWidth/2)*70, (i + 2 - GraphHeight/6)*70 + 5) with
 * radius 25. Each method repeats this formula inline, so changing it in one place misaligns the
 * rest. DrawWay thickens route edges to 4 px in green and red, and CloseWay paints those extra
 * pixels white and redraws the 2 px edge, so the two act as a draw and undo pair.
 */
using GraphABC;
using System;
using System.Drawing;
using PABCSystem;
using Describe;

namespace Draw
{
	/// <summary>
	/// The class holds no instance data: every member is static and reads or writes the fields of
	/// Describe.Describe.
	/// </summary>
	[System.Serializable()]
	public class Draw
	{
		public static void Placeholder()
		{
			
		
		}

/// <summary>
/// Centres the window horizontally by subtracting half its width (240) from half the screen width;
/// on a 1920 px screen the left edge becomes 960 - 240 = 720.
/// </summary>
public static void FirstWindow()
{ GraphABC.GraphABC.SetWindowSize(480,600); GraphABC.GraphABC.SetWindowLeft(((GraphABC.GraphABC.ScreenWidth()) / 2) - 240);GraphABC.GraphABC.SetWindowTop(10);}//Размер первого окна

/// <summary>
/// Text is drawn over a white brush, so each call paints over the previous line at the same spot;
/// the trailing spaces widen that painted band past a shorter new value.
/// </summary>
public static void Textout1()
{ GraphABC.GraphABC.Brush().Color = System.Drawing.Color.White;GraphABC.GraphABC.Font().Size = 15;GraphABC.GraphABC.TextOut(10, 325, "Сложность сейчас: " + Convert.ToString(Describe.Describe.dif)  + "     (1-min, 5-max)    "   );GraphABC.GraphABC.TextOut(10, 350, "Кол-во генераций: " + Convert.ToString(Describe.Describe.generation)  + "     (1-min, 10-max)    "   );}

/// <summary>
/// Sets pen and brush to white before the background rectangle so it gets no visible border; the
/// 500 subtracted for centring is half of the 1000 px width.
/// </summary>
public static void MainWindow()
{
	//Окно
	GraphABC.GraphABC.SetWindowSize(1000, 800);GraphABC.GraphABC.SetWindowLeft(((GraphABC.GraphABC.ScreenWidth()) / 2) - 500);GraphABC.GraphABC.SetWindowTop(10);GraphABC.GraphABC.SetPenWidth(1);GraphABC.GraphABC.Brush().Color = System.Drawing.Color.White;GraphABC.GraphABC.Pen().Color = System.Drawing.Color.White; //Размер окна

	//Фон
	GraphABC.GraphABC.Rectangle(0, 55 , 1000, 636);//Белый фон

	//Обводка
	GraphABC.GraphABC.Line(0, 730, 1000, 730, GraphABC.GraphABC.RGB(0, 0, 0));

	// Horizontal grid lines sit at y = 70j + 5 for j 1..9 (75 to 635), the same +5 offset that
	// node centres use, so node rows fall on these lines.
	for (int j = 1; j <= 9; j++)//Линии x
		GraphABC.GraphABC.Line(0, (j * 70) + 5, 1000, (j * 70) + 5, GraphABC.GraphABC.ARGB(60, 60, 60, 60));

	// 1000 / 70 is integer division giving 14, so vertical lines run at x = 70 to 980 between y 55
	// and 635 (800 - 165); node centres at multiples of 70 land on them.
	for (int j = 1; j <= 1000 / 70; j++)//Линии y
		GraphABC.GraphABC.Line(j * 70, 55, j * 70, 800 - 165 , GraphABC.GraphABC.ARGB(60, 60, 60, 60));
		

}

/// <summary>
/// Derives the grid size from dif, then for each cell draws its circle, its right and down edges,
/// its value and the row and column labels. Example: dif 3 gives GraphHeight 5 and GraphWidth 7 (6
/// + 3 % 2), while dif 4 gives 6 by 6. The row offset 2 - GraphHeight/6 is 2 for heights below 6
/// and 1 for heights 6 and 7. That shifts taller grids up one row: with height 7 the last row sits
/// at (7 + 1)*70 + 5 = 565 instead of 635.
/// </summary>
public static void DrawGraph() //построение графа (Кружки и линии между ними)
{	
	//Разделение пространства
	Describe.Describe.GraphHeight = 2 + Describe.Describe.dif;Describe.Describe.GraphWidth = 6 + Describe.Describe.dif % 2;

	//Информация про граф
	GraphABC.GraphABC.Font().Size = 12;GraphABC.GraphABC.Font().Color = GraphABC.GraphABC.RGB(130, 130, 130);
	// This header is drawn in grey; the per-cell loop switches the font to black afterwards.
	GraphABC.GraphABC.TextOut(5, 85, "Сложность графа: " + Convert.ToString(Describe.Describe.dif));
	
	//Обводка
	GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;
	// Rows i and columns j are 1-based here while Graph is indexed from zero, hence Graph[i - 1][j
	// - 1] throughout.
	for (int i = 1; i <= Describe.Describe.GraphHeight; i++)
		for (int j = 1; j <= Describe.Describe.GraphWidth; j++)
		{

			// Only the top-left cell (1,1) and the bottom-right cell (GraphHeight, GraphWidth) get
			// the semi-transparent green fill; every other cell is semi-transparent blue.
			if ((i == 1 && j == 1) || (i == Describe.Describe.GraphHeight && j == Describe.Describe.GraphWidth)) GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(130, 0, 170, 0); //Старт и Финиш
			else GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(130, 0, 0, 150); //Города

			// Example: with GraphWidth 7 and GraphHeight 5, cell (1,1) is centred at x = (1 +
			// 3)*70 = 280, y = (1 + 2)*70 + 5 = 215.
			GraphABC.GraphABC.Circle((j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - ( Describe.Describe.GraphHeight / 6) )) * 70 + 5, 25);

			
			GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;

			// Each cell draws only its right and down edges, so the last column adds no right edge
			// and the last row no down edge.
			if(j != Describe.Describe.GraphWidth)
			{
				// The edge spans from this circle's right rim (+25) to the next circle's left rim
				// (-25); the two lines at y + 6 and y + 5 form the 2 px edge that CloseWay later
				// restores.
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6); //Справа
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5); //Справа
			}
			// Vertical edges likewise run rim to rim, drawn at x + 1 and x for the same 2 px
			// thickness.
			if(i != Describe.Describe.GraphHeight)
			{
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5); //Снизу
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5); //Снизу
			}

			// Alpha 0 makes the brush fully transparent so the value text does not paint a box
			// over the circle's fill.
			GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;GraphABC.GraphABC.Font().Size = 14;

			//Цифры (Val)
			if (Describe.Describe.Graph[i - 1][j - 1]._Val / 10 == 0 && (j != 1 || i != 1)) GraphABC.GraphABC.TextOut((j + (Describe.Describe.GraphWidth / 2)) * 70 - 12 + 7, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 6, Convert.ToString(Describe.Describe.Graph[i - 1][j - 1]._Val));
			else if (j != 1 || i != 1) GraphABC.GraphABC.TextOut((j + (Describe.Describe.GraphWidth / 2)) * 70 - 12 + 2, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 - 6, Convert.ToString(Describe.Describe.Graph[i - 1][j - 1]._Val));
			// The start cell shows "Start" instead of its value, 7 px further left than wide
			// numbers. The two branches above print the other cells: a single digit (_Val / 10 ==
			// 0) goes 5 px further right than a wider number, so it sits near the centre.
			if (i == 1 && j == 1) GraphABC.GraphABC.TextOut((j + (Describe.Describe.GraphWidth / 2)) * 70 - 12 - 7, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 - 6, "Start");
			
			//Надписи
			GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;GraphABC.GraphABC.Font().Size = 24;
			// Row numbers go one column left of the first circle, at x = GraphWidth/2 * 70, which
			// is where a column j = 0 would be.
			GraphABC.GraphABC.TextOut(Describe.Describe.GraphWidth / 2 * 70 - 9, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 - 13, i); //Числа (Линии)
			// Character code 96 + j gives 'a' for j 1, 'b' for j 2 and so on, placed one grid row
			// above the first node row.
			GraphABC.GraphABC.TextOut((j + (Describe.Describe.GraphWidth / 2)) * 70 - 9, (2 - (Describe.Describe.GraphHeight / 6)) * 70 - 13, Convert.ToString(Convert.ToChar(96 + j))); //Буквы (Столбики)
			
			// Restores the 14 pt black text with the transparent brush that the next cell's value
			// expects.
			GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;GraphABC.GraphABC.Font().Size = 14;

			
		}
		
}

/// <summary>
/// Repaints the bottom strip from y 735 to 800 in white, which wipes the previous path. It then
/// writes each element of Current_Way 40 px apart in red, followed by the cost taken from the
/// finish node.
/// </summary>
public static void WriteWay() //вывод пути заново
{
	//Чистка строки
	GraphABC.GraphABC.Brush().Color = System.Drawing.Color.White;GraphABC.GraphABC.Pen().Color = System.Drawing.Color.White;
	GraphABC.GraphABC.Rectangle(0, 800 - 65 , 1000, 800);

	//Вывод
	GraphABC.GraphABC.TextOut(5, 800 - 65, "Путь: ");GraphABC.GraphABC.TextOut(750, 800 - 35, "Стоимость проезда: ");
	// The two labels above use the font colour already active; only the path and cost switch to
	// red, and the colour goes back to black at the end.
	GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red; //Red
	// PABCSystem.Length gives the element count, so j covers every element of Current_Way.
	for (int j = 0; j <= PABCSystem.PABCSystem.Length(Describe.Describe.Current_Way) - 1; j ++)
	{
		// An element moves to the second row once 100 + 40j exceeds the window width. In the 1000
		// px main window that happens from j = 23, which j - 21 places at x = 70 + 80 = 150 on y
		// 765.
		if(100 + 40 * j > GraphABC.GraphABC.Window().Width) GraphABC.GraphABC.TextOut(70 + 40 * (j - 21), 800 - 35, Describe.Describe.Current_Way[j]); //y - Если много вывода, то строка 2
		else GraphABC.GraphABC.TextOut(70 + 40 * j, 800 - 65, Describe.Describe.Current_Way[j]);
	}

	// The last cell of the last row of Graph is the finish node, and its _NewMinWayVal is printed
	// as the route cost at (940, 765).
	GraphABC.GraphABC.TextOut(940, 800 - 35, Describe.Describe.Graph[PABCSystem.PABCSystem.Length(Describe.Describe.Graph) - 1][PABCSystem.PABCSystem.Length(Describe.Describe.Graph[PABCSystem.PABCSystem.Length(Describe.Describe.Graph) - 1]) - 1]._NewMinWayVal);
	GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
}

public static void Textout2()
{
	//Вывод
	GraphABC.GraphABC.Font().Size = 15;
	GraphABC.GraphABC.Font().Color = Color.Black;
	GraphABC.GraphABC.Brush().Color = Color.White;
	// The text speaks of the next graph because DrawGraph reads dif only when it is next called,
	// so a changed dif appears here before the grid changes.
	GraphABC.GraphABC.TextOut(10, 660, "Сложность следующего графа: " + Convert.ToString(Describe.Describe.dif) + "     (1-min, 5-max)    ");
	GraphABC.GraphABC.TextOut(10, 685,  "Кол-во генераций: " + Convert.ToString(Describe.Describe.generation) + "     (1-min, 10-max)    ");
	GraphABC.GraphABC.Font().Size = 12;
	// Describe.s is written in a smaller 12 pt font above the two settings lines.
	GraphABC.GraphABC.TextOut(10, 605, Describe.Describe.s);
}

/// <summary>
/// Loads Help.png through a path relative to the working directory, clears the window, resizes it
/// to 1120x800 and draws the image from the top-left corner.
/// </summary>
public static void HelpWindow() //тест файла с помощью
{
	GraphABC.Picture pict = new Picture("setting\\Help.png");
	pict.Load("Setting\\Help.png");
	// Clear wipes the previous drawing before the resize, so none of it shows behind the help
	// image.
	GraphABC.GraphABC.Window().Clear();
	
	GraphABC.GraphABC.SetWindowSize(1120, 800);
	// The window is centred: half of the 1120 px width set here is subtracted.
	GraphABC.GraphABC.SetWindowLeft(((GraphABC.GraphABC.ScreenWidth()) / 2) - 560);GraphABC.GraphABC.SetWindowTop(10);
	pict.Draw(0, 0);//Размер окна
}

/// <summary>
/// Tests each node against its four neighbours: an edge counts as on a route when the neighbour's
/// _Name sits directly before or after the node's _Name in the route array. Such an edge is
/// thickened to 4 px. Second_way is checked and drawn in green first, then Current_Way in red. Each
/// segment is last drawn by the later of its two cells, which does green before red, so an edge on
/// both routes ends up red.
/// </summary>
public static void DrawWay() //Построение пути из выбранрых маршрутов (Темным)
{
	//Рекомендованный
	for (int i = 1; i <= Describe.Describe.GraphHeight; i++)
		for (int j = 1; j <= Describe.Describe.GraphWidth; j++)
		{
			// EdgeOnWay is reset before each of the eight direction checks so a match for one
			// neighbour cannot draw an edge toward another.
			bool EdgeOnWay = false;
			if(i > 1)
			{
				// A name match alone does not end the scan; only a confirmed edge breaks out. A
				// node that appears more than once in the route is therefore tested at every
				// occurrence.
				for (int q = 0; q <= Describe.Describe.Second_way.Length - 1; q++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Second_way[q])
					{
						// Graph[i - 2][j - 1] is the node one row up. Matching either the previous
						// or the next route entry counts, so the direction of travel along the
						// route does not matter.
						if(q > 0 && Describe.Describe.Graph[i - 2][j - 1]._Name == Describe.Describe.Second_way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Second_way.Length - 1 && Describe.Describe.Graph[i - 2][j - 1]._Name == Describe.Describe.Second_way[q + 1]) {EdgeOnWay = true;break;}
					}

				}
				// The four lines at x - 1, x, x + 1 and x + 2 widen the base edge by one pixel on
				// each side. On the last row this branch is skipped, but the down check of the
				// cell above still draws the same segment.
				if(i != Describe.Describe.GraphHeight && EdgeOnWay == true)
				{GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Сверху

				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Сверху
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Сверху
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Сверху

				}
				

			}
			
			EdgeOnWay = false;
			// The down check reads Graph[i][j - 1], the node one row below; the i < GraphHeight
			// guard keeps that index inside the array.
			if(i < Describe.Describe.GraphHeight)
			{
				for (int q = 0; q <= Describe.Describe.Second_way.Length - 1; q++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Second_way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i][j - 1]._Name == Describe.Describe.Second_way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Second_way.Length - 1 && Describe.Describe.Graph[i][j - 1]._Name == Describe.Describe.Second_way[q + 1]) {EdgeOnWay = true;break;}
					}

				}
				if(i != Describe.Describe.GraphHeight && EdgeOnWay == true)
				{
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Снизу

					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Снизу
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Снизу
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Green); //Снизу
				}
				
			}

			EdgeOnWay = false;
			// The left check compares with Graph[i - 1][j - 2], the node one column left, and
			// draws that segment at y + 4 to y + 7 around the base pair at y + 5 and y + 6.
			if(j > 1)
			{
				for (int q = 0; q <= Describe.Describe.Second_way.Length - 1; q++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Second_way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i - 1][j - 2]._Name == Describe.Describe.Second_way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Second_way.Length - 1 && Describe.Describe.Graph[i - 1][j - 2]._Name == Describe.Describe.Second_way[q + 1]) {EdgeOnWay = true;break;}
					}

				}
				if(j <= Describe.Describe.GraphWidth && EdgeOnWay == true)
				{
					
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, System.Drawing.Color.Green); //Слева

					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, System.Drawing.Color.Green); //Слева
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, System.Drawing.Color.Green); //Слева
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, System.Drawing.Color.Green); //Слева
				}
				

			}
			
			EdgeOnWay = false;
			// The right check reads Graph[i - 1][j], the next column, and draws from this circle's
			// right rim to the next circle's left rim.
			if(j < Describe.Describe.GraphHeight)
			{
				for (int q = 0; q <= Describe.Describe.Second_way.Length - 1; q++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Second_way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i - 1][j]._Name == Describe.Describe.Second_way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Second_way.Length - 1 && Describe.Describe.Graph[i - 1][j]._Name == Describe.Describe.Second_way[q + 1]) {EdgeOnWay = true;break;}
					}

				}
				if(j <= Describe.Describe.GraphWidth && EdgeOnWay == true)
				{
					
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, System.Drawing.Color.Green); //Справа
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, System.Drawing.Color.Green); //Справа
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, System.Drawing.Color.Green); //Справа
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, System.Drawing.Color.Green); //Справа
				}
				

			}



			//Лучший
			EdgeOnWay = false;
			// This block repeats the four checks against Current_Way with red lines. Running after
			// the green pass of the same cell is what puts red on top of a segment both routes
			// use.
			if(i > 1)
			{
				for (int q = 0; q <= Describe.Describe.Current_Way.Length - 1; q ++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Current_Way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i - 2][j - 1]._Name == Describe.Describe.Current_Way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Current_Way.Length - 1 && Describe.Describe.Graph[i - 2][j - 1]._Name == Describe.Describe.Current_Way[q + 1]) {EdgeOnWay = true;break;}
					}
					
				}
				if(i != Describe.Describe.GraphHeight && EdgeOnWay == true)
				{
						
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Сверху
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Сверху
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Сверху
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70, (i - 1 + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Сверху
				}
				
			}
			
			EdgeOnWay = false;
			if(i < Describe.Describe.GraphHeight)
			{
				for (int q = 0; q <= Describe.Describe.Current_Way.Length - 1; q ++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Current_Way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i][j - 1]._Name == Describe.Describe.Current_Way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Current_Way.Length - 1 && Describe.Describe.Graph[i][j - 1]._Name == Describe.Describe.Current_Way[q + 1]) {EdgeOnWay = true;break;}
					}
					
				}

				if(i != Describe.Describe.GraphHeight && EdgeOnWay == true)
				{
						
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Снизу
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Снизу
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Снизу
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.Red); //Снизу
				}

				
			}

			EdgeOnWay = false;
			if(j > 1)
			{
				for (int q = 0; q <= Describe.Describe.Current_Way.Length - 1; q ++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Current_Way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i - 1][j - 2]._Name == Describe.Describe.Current_Way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Current_Way.Length - 1 && Describe.Describe.Graph[i - 1][j - 2]._Name == Describe.Describe.Current_Way[q + 1]) {EdgeOnWay = true;break;}
					}
					
				}

				if(j <= Describe.Describe.GraphWidth && EdgeOnWay == true)
				{
					
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, System.Drawing.Color.Red); //Слева
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, System.Drawing.Color.Red); //Слева
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, System.Drawing.Color.Red); //Слева
					GraphABC.GraphABC.Line((j - 1 + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, System.Drawing.Color.Red); //Слева
				}
				
			}
			
			EdgeOnWay = false;
			if(j < Describe.Describe.GraphHeight)
			{
				for (int q = 0; q <= Describe.Describe.Current_Way.Length - 1; q ++) //Общий
				{
					if(Describe.Describe.Graph[i - 1][j - 1]._Name == Describe.Describe.Current_Way[q])
					{
						if(q > 0 && Describe.Describe.Graph[i - 1][j]._Name == Describe.Describe.Current_Way[q - 1]) {EdgeOnWay = true;break;}
						if(q < Describe.Describe.Current_Way.Length - 1 && Describe.Describe.Graph[i - 1][j]._Name == Describe.Describe.Current_Way[q + 1]) {EdgeOnWay = true;break;}
					}
					
				}

				if(j <= Describe.Describe.GraphWidth && EdgeOnWay == true)
				{
					
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, System.Drawing.Color.Red); //Справа
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, System.Drawing.Color.Red); //Справа
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, System.Drawing.Color.Red); //Справа
					GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, System.Drawing.Color.Red); //Справа
				}

			}
		}
}
/// <summary>
/// Undoes DrawWay for every edge by visiting only the right and down edges of each cell, so each
/// edge is handled once. The outer pixels that DrawWay adds (y + 4 and y + 7 horizontally, x - 1
/// and x + 2 vertically) are painted white. The base pair is redrawn in the current pen colour,
/// which DrawGraph and WriteWay both set to black.
/// </summary>
public static void CloseWay()
{
	// The bounds come from GraphHeight and GraphWidth set by DrawGraph, so the graph being cleared
	// must be the one last drawn.
	for (int i = 1; i <= Describe.Describe.GraphHeight; i++)
		for (int j = 1; j <= Describe.Describe.GraphWidth; j++)
		{
			//Закрытие путей
			if(j != Describe.Describe.GraphWidth)
			{
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 7, System.Drawing.Color.White); //Справа
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 4, System.Drawing.Color.White); //Справа
				// These two lines pass no colour and so use the pen, restoring the 2 px edge that
				// DrawGraph drew at y + 6 and y + 5.
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 6); //Справа
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5, (j + 1 + (Describe.Describe.GraphWidth / 2)) * 70 - 25, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 5); //Справа

			}
			if(i != Describe.Describe.GraphHeight)
			{
				// The white lines at x + 2 and x - 1 remove the widening, and the two pen-coloured
				// lines at x + 1 and x restore the base vertical edge.
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + (2 - (Describe.Describe.GraphHeight / 6))) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 2, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.White); //Снизу
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 - 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5, System.Drawing.Color.White); //Снизу
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70 + 1, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5); //Снизу
				GraphABC.GraphABC.Line((j + (Describe.Describe.GraphWidth / 2)) * 70, (i + (2 - (Describe.Describe.GraphHeight / 6)) ) * 70 + 25 + 5, (j + (Describe.Describe.GraphWidth / 2)) * 70, (i + 1 + (2 - (Describe.Describe.GraphHeight / 6) ) ) * 70 - 25 + 5); //Снизу
			}

				
		}
}

}
}
