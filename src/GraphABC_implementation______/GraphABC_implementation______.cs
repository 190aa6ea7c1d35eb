using System;
using System.Threading;
using System.Runtime;
using System.Security;
using System.Numerics;
using System.Drawing;
using System.Windows.Forms;
using PABCSystem;
using GraphABCHelper;

namespace GraphABC_implementation______
{
	[GraphABCAttribute]
	public class GraphABC_implementation______
	{
		public static System.Threading.Thread MainThread;
		
		public static string readbuffer = "";
		
		public static GraphABC.GraphABCWindow _Window = new GraphABC.GraphABCWindow();
		
		public static System.Windows.Forms.Form _MainForm;
		
		public static GraphABC.ABCControl _GraphABCControl;
		
		public static GraphABC.GraphABCPen _Pen = new GraphABC.GraphABCPen();
		
		public static GraphABC.GraphABCBrush _Brush = new GraphABC.GraphABCBrush();
		
		public static GraphABC.GraphABCFont _Font = new GraphABC.GraphABCFont();
		
		public static System.Drawing.Bitmap __buffer;
		
		public static System.Drawing.Bitmap ScreenBitmap;
		
		public static System.Drawing.Graphics FormGraphics;
		
		public static System.Drawing.Graphics BitmapGraphics;
		
		public static GraphABC.ABCControl DrawingControl;
		
		public static System.Windows.Forms.TextBox InputTextBox;
		
		public static System.Windows.Forms.Panel IOPanel;
		
		public static System.Windows.Forms.Button EnterButton;
		
		public static System.Drawing.SolidBrush CurrentSolidBrush;
		
		public static System.Drawing.Drawing2D.HatchBrush CurrentHatchBrush;
		
		public static System.Drawing.Drawing2D.LinearGradientBrush CurrentGradientBrush;
		
		public static System.Drawing.SolidBrush PixelBrush;
		
		public static int x_coord;
		
		public static int y_coord;
		
		public static bool NotLockDrawing;
		
		public static bool StartIsComplete = false;
		
		public static System.Threading.Thread MainFormThread;
		
		public static System.Drawing.Point writecoords = new System.Drawing.Point(1,1);
		
		public static System.Drawing.StringFormat TextFormat;
		
		public static bool firstcall = true;
		
		public static void Placeholder()
		{
		}
		
		public static void ChangeFormClientSize(int w, int h)
		{
			GraphABC.GraphABC.MainForm().ClientSize = new System.Drawing.Size(w, h);
			ResizeHelper();
		}
		
		/// <summary>
		/// A Graphics taken from the handle keeps the old size after a resize. It is recreated with
		/// the saved transform and smoothing. The lock keeps other threads from drawing while
		/// FormGraphics is swapped.
		/// </summary>
		public static void ResizeHelper()
		{
			Monitor.Enter(DrawingControl);
			System.Drawing.Drawing2D.SmoothingMode smoothingMode = FormGraphics.SmoothingMode;
			System.Drawing.Drawing2D.Matrix transform = FormGraphics.Transform;
			FormGraphics.Dispose();
			FormGraphics = System.Drawing.Graphics.FromHwnd(DrawingControl.Handle);
			FormGraphics.Transform = transform;
			FormGraphics.SmoothingMode = smoothingMode;
			Monitor.Exit(DrawingControl);
		}
		
		public static void ChangeFormPos(int l, int t)
		{
			GraphABC.GraphABC.MainForm().Left = l;
			GraphABC.GraphABC.MainForm().Top = t;
		}
		
		public static Point op_Implicit(Tuple<int,int> Self)
		{
			return new Point(Self.Item1, Self.Item2);
		}
		
		public static void InitializeModule()
		{
			__InitModule();
		}
		
		public static void __InitModule()
		{
			// The thread that starts the module is the one later resumed after input.
			MainThread = System.Threading.Thread.CurrentThread;
			GraphABC.GraphABC.InitGraphABC();
		}
		
		/// <summary>
		/// StartIsComplete is set before Application.Run, because Run blocks until the main form
		/// closes.
		/// </summary>
		public static void InitForm0()
		{
			InitForm();
			StartIsComplete = true;
			System.Windows.Forms.Application.Run(GraphABC.GraphABC.MainForm());
		}
		
		public static void InitForm()
		{
			GraphABCHelper.GraphABCHelper._CurrentTextBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			GraphABCHelper.GraphABCHelper._ColorLinePen = new System.Drawing.Pen(System.Drawing.Color.Black);
			DrawingControl = new GraphABC.ABCControl(640,480);
			_MainForm = new System.Windows.Forms.Form();
			_MainForm.Text = "GraphABC.NET";
			_MainForm.ClientSize = new System.Drawing.Size(640, 480);
			_MainForm.BackColor = System.Drawing.Color.White;
			_MainForm.Controls.Add(DrawingControl);
			_MainForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			_MainForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(DrawingControl.OnClosing);
			IOPanel = new System.Windows.Forms.Panel();
			IOPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			InputTextBox = new System.Windows.Forms.TextBox();
			InputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			InputTextBox.Top = 480;
			EnterButton = new System.Windows.Forms.Button();
			EnterButton.Text = "Ввести";
			EnterButton.Dock = System.Windows.Forms.DockStyle.Right;
			EnterButton.Click += new System.EventHandler(EnterButtonClick);
			IOPanel.Visible = false;
			IOPanel.Size = new System.Drawing.Size(640, InputTextBox.Height);
			IOPanel.Controls.Add(InputTextBox);
			IOPanel.Controls.Add(EnterButton);
			_MainForm.KeyPreview = true;
			_MainForm.KeyDown += new System.Windows.Forms.KeyEventHandler(ReadlnTextBoxKeyDown);
			_MainForm.Controls.Add(IOPanel);
			FormGraphics = System.Drawing.Graphics.FromHwnd(DrawingControl.Handle);
			InitBMP();
		}
		
		/// <summary>
		/// Input ends only while the panel is shown. The main thread waits suspended for input and
		/// is resumed once readbuffer holds the line plus a newline. Hiding goes through Invoke so
		/// it runs on the form's thread.
		/// </summary>
		public static void EnterButtonClick(object Sender, System.EventArgs e)
		{
			if (IOPanel.Visible == false) return;
			readbuffer = InputTextBox.Text + System.Environment.NewLine;
			IOPanel.Invoke(new InvokeHideIOPanel(SetIOPanelInVisible));
			MainThread.Resume();
		}
		
		public static void SetIOPanelInVisible()
		{
			IOPanel.Visible = false;
			GraphABC.GraphABC.MainForm().ActiveControl = DrawingControl;
			GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height - InputTextBox.Height;
		}
		
		/// <summary>
		/// KeyPreview lets the form see Enter before the text box does. SuppressKeyPress stops the
		/// key from reaching the text box.
		/// </summary>
		public static void ReadlnTextBoxKeyDown(object Sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (IOPanel.Visible == false) return;
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				readbuffer = InputTextBox.Text + System.Environment.NewLine;
				IOPanel.Invoke(new InvokeHideIOPanelFromKey(SetIOPanelInVisible));
				MainThread.Resume();
				e.SuppressKeyPress = true;
			}
		}
		
		/// <summary>
		/// The bitmap covers the whole screen, so the form can grow up to screen size without a new
		/// buffer. It starts white.
		/// </summary>
		public static void InitBMP()
		{
			int w = GraphABC.GraphABC.ScreenWidth();
			int h = GraphABC.GraphABC.ScreenHeight();
			ScreenBitmap = new System.Drawing.Bitmap(w, h, FormGraphics);
			BitmapGraphics = System.Drawing.Graphics.FromImage(ScreenBitmap);
			__buffer = ScreenBitmap;
			BitmapGraphics.FillRectangle(System.Drawing.Brushes.White, 0, 0, w, h);
		}
		
		public static void EmptyStub()
		{
		}
		
		public static void NextLine()
		{
			writecoords.X = 1;
			// Text moves down one line height less one pixel. Past the window bottom it wraps to
			// the top.
			writecoords.Y = writecoords.Y + (GraphABC.GraphABC.TextHeight(@"a") - 1);
			if (writecoords.Y > GraphABC.GraphABC.Window().Height)
			{
				writecoords.Y = 1;
			}
		}
		
		/// <summary>
		/// The form grows by the text box height so the drawing area keeps its size.
		/// SetIOPanelInVisible shrinks it by the same amount, so the two calls must pair.
		/// </summary>
		public static void SetIOPanelVisible()
		{
			InputTextBox.Text = "";
			IOPanel.Visible = true;
			GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height + InputTextBox.Height;
			GraphABC.GraphABC.MainForm().ActiveControl = InputTextBox;
		}
		
		public static void ChangeFormTitle(string s)
		{
			GraphABC.GraphABC.MainForm().Text = s;
		}
		
		public static void SetMaximizeBoxInternal(bool b)
		{
			GraphABC.GraphABC.MainForm().MaximizeBox = b;
		}
		
		public static void SetBorderStyleInternal(System.Windows.Forms.FormBorderStyle st)
		{
			GraphABC.GraphABC.MainForm().FormBorderStyle = st;
		}
	};
	
	public class GraphABCAttribute : System.Attribute
	{
		public GraphABCAttribute()
		{
		}
	};
}

namespace SaveGraph
{
	[SaveGraphAttribute]
	public class SaveGraph
	{
		public static void Placeholder()
		{
		}
		
		/// <summary>
		/// Picks the lowest n from 1 with no "Граф - n.png" file. If 1 and 3 exist, n is 2. This
		/// must run before DrawGraphFile and WayFile, which both name their output by FileName.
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
			// Grid size follows from dif: dif = 3 gives 5 rows by 7 columns, dif = 4 gives 6 rows
			// by 6 columns. Graph must hold at least GraphHeight rows of GraphWidth entries, since
			// nodes are read as Graph[i - 1][j - 1].
			Describe.Describe.GraphHeight = 2 + Describe.Describe.dif;
			Describe.Describe.GraphWidth = 6 + Describe.Describe.dif % 2;
			int i;
			int j;
			// The term 2 - GraphHeight / 6 is the row offset in 70-pixel cells: 2 below six rows,
			// 1 from six to eleven. With 5 rows the height is (5 + 1 + 2) * 70 = 560; with 6 rows
			// it is (6 + 1 + 1) * 70 = 560 as well.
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
					// Only the start node (1,1) and the last node (GraphHeight, GraphWidth) get
					// the grey fill.
					if ((i == 1) & (j == 1) || (i == Describe.Describe.GraphHeight) & (j == Describe.Describe.GraphWidth))
						GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.RGB(190, 190, 190);
					else
						GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.RGB(255, 255, 255);
					// Node centres sit on the 70-pixel grid, shifted right by GraphWidth / 2
					// cells. For width 7 and 5 rows, node (1,1) is at (280, 215).
					pic.Circle((j + Describe.Describe.GraphWidth / 2) * 70, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 5, 25);
					GraphABC.GraphABC.Pen().Color = System.Drawing.Color.Black;
					// Each edge is drawn twice, one pixel apart, to make it thicker. Edges run
					// right and down from every node except the last column and the last row, so
					// each link is drawn once.
					if (j != Describe.Describe.GraphWidth)
					{
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70 + 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 6, (j + 1 + Describe.Describe.GraphWidth / 2) * 70 - 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 6);
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70 + 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 5, (j + 1 + Describe.Describe.GraphWidth / 2) * 70 - 25, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 5);
					}
					if (i != Describe.Describe.GraphHeight)
					{
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70 + 1, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 25 + 5, (j + Describe.Describe.GraphWidth / 2) * 70 + 1, (i + 1 + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 25 + 5);
						pic.Line((j + Describe.Describe.GraphWidth / 2) * 70,(i + (2 - Describe.Describe.GraphHeight / 6)) * 70 + 25 + 5,(j + Describe.Describe.GraphWidth / 2) * 70,(i + 1 + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 25 + 5);
					}
					// A fully transparent brush stops TextOut from filling a box behind the text.
					GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);
					GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
					GraphABC.GraphABC.Font().Size = 14;
					// Values from -9 to 9 give 0 here and are shifted 5 pixels further right to
					// centre one digit. The start node shows "Start" instead of its value.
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
						pic.TextOut((j + Describe.Describe.GraphWidth / 2) * 70 - 12 - 7, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 6, @"Start");
					}
					GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);
					GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
					GraphABC.GraphABC.Font().Size = 24;
					pic.TextOut(Describe.Describe.GraphWidth / 2 * 70 - 9, (i + (2 - Describe.Describe.GraphHeight / 6)) * 70 - 13, PABCSystem.PABCSystem.IntToStr(i));
					// Column headers are letters: 96 + j gives 'a' for column 1. Row numbers,
					// column letters and the corner "0" are redrawn on every pass, which leaves
					// the result unchanged.
					pic.TextOut((j + Describe.Describe.GraphWidth / 2) * 70 - 9, (2 - Describe.Describe.GraphHeight / 6) * 70 - 13, PABCSystem.PABCSystem.Chr(96 + j).ToString());
					pic.TextOut(Describe.Describe.GraphWidth / 2 * 70 - 9, (2 - Describe.Describe.GraphHeight / 6) * 70 - 13, @"0");
					GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.ARGB(0, 0, 0, 0);
					GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
					GraphABC.GraphABC.Font().Size = 14;
					// The file is rewritten after every node, so only the save after the last node
					// holds the whole grid.
					pic.Save("Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".png");
				}
			}
		}
		
		public static void WayFile()
		{
			PABCSystem.PABCSystem.Assign(Describe.Describe.f, @"Правильные пути.txt");
			// Append keeps earlier entries, so each call adds three lines for one graph.
			PABCSystem.PABCSystem.Append(Describe.Describe.f);
			PABCSystem.PABCSystem.Write(Describe.Describe.f, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".Первый Путь: ");
			int i;
			// An empty Current_Way writes nothing after the label. An empty Second_way writes
			// "нет" instead.
			for (i = 0; i <= PABCSystem.PABCSystem.Length(Describe.Describe.Current_Way) - 1; i++)
			{
				PABCSystem.PABCSystem.Write(Describe.Describe.f, Describe.Describe.Current_Way[i] + "  ");
			}
			PABCSystem.PABCSystem.Writeln(Describe.Describe.f, "");
			PABCSystem.PABCSystem.Write(Describe.Describe.f, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName)+@".Второй Путь: ");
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
			// The cost is the _NewMinWayVal of the last node in the last row, the bottom-right
			// corner of the grid.
			PABCSystem.PABCSystem.Write(Describe.Describe.f, Describe.Describe.Graph[PABCSystem.PABCSystem.Length(Describe.Describe.Graph) - 1][PABCSystem.PABCSystem.Length(Describe.Describe.Graph[PABCSystem.PABCSystem.Length(Describe.Describe.Graph) - 1]) - 1].
				_NewMinWayVal + @" " + "\r");
			PABCSystem.PABCSystem.Writeln(Describe.Describe.f, "");
			GraphABC.GraphABC.TextOut(5, 105, "Граф - " + PABCSystem.PABCSystem.IntToStr(Describe.Describe.FileName));
			PABCSystem.PABCSystem.Close(Describe.Describe.f);
		}
	};
	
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
