// Stand-in for the GraphABC runtime unit (the graphics window) and GraphABCHelper. It works on
// the form, buffer and helpers kept in GraphABC_implementation______: everything is drawn into
// the buffer, and the window shows the buffer, through RedrawProc once that is set.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Impl = GraphABC_implementation______.GraphABC_implementation______;

/// <summary>A mouse handler: x, y and the button (1 left, 2 right, 0 none).</summary>
public delegate void MouseProc(int x, int y, int mb);

namespace GraphABC_implementation______
{
	public delegate void InvokeHideIOPanel();
	public delegate void InvokeHideIOPanelFromKey();
}

namespace GraphABCHelper
{
	public static class GraphABCHelper
	{
		public static SolidBrush _CurrentTextBrush;
		public static Pen _ColorLinePen;

		/// <summary>A new bitmap holding the pixels of rect.</summary>
		public static Bitmap GetView(Bitmap bmp, Rectangle rect)
		{
			rect.Intersect(new Rectangle(0, 0, bmp.Width, bmp.Height));
			if (rect.Width <= 0 || rect.Height <= 0) return new Bitmap(1, 1);
			return bmp.Clone(rect, PixelFormat.Format32bppArgb);
		}
	}
}

namespace GraphABCHelper_implementation______
{
	public static class GraphABCHelper_implementation______
	{
		public static void InitializeModule()
		{
		}
	}
}

namespace GraphABC
{
	public class GraphABCPen
	{
		public Color Color = Color.Black;
		public int Width = 1;
	}

	public class GraphABCBrush
	{
		public Color Color = Color.White;
	}

	public class GraphABCFont
	{
		public int Size = 10;
		public Color Color = Color.Black;
		public string Name = "Arial";
	}

	/// <summary>The drawing area of the window.</summary>
	public class GraphABCWindow
	{
		public int Width => Impl.DrawingControl.ClientSize.Width;
		public int Height => Impl.DrawingControl.ClientSize.Height;

		/// <summary>Fills the whole area with white.</summary>
		public void Clear()
		{
			GraphABC.Draw(g => g.Clear(Color.White));
		}
	}

	/// <summary>The control the window draws on: it hands mouse presses on to GraphABC.</summary>
	public class ABCControl : Control
	{
		public ABCControl(int w, int h)
		{
			Size = new Size(w, h);
			Dock = DockStyle.Fill;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Opaque, true);
		}

		/// <summary>Closing the window ends the program.</summary>
		public void OnClosing(object sender, FormClosingEventArgs e)
		{
			Environment.Exit(0);
		}

		static int ButtonNumber(MouseButtons b) => b == MouseButtons.Left ? 1 : b == MouseButtons.Right ? 2 : 0;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			GraphABC.OnMouseDown?.Invoke(e.X, e.Y, ButtonNumber(e.Button));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			GraphABC.OnMouseUp?.Invoke(e.X, e.Y, ButtonNumber(e.Button));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			GraphABC.Show();
		}
	}

	/// <summary>A picture in memory: drawn with GraphABC's current pen, brush and font.</summary>
	public class Picture
	{
		Bitmap bmp;

		public Picture(string file)
		{
			Load(file);
		}

		public Picture(int w, int h)
		{
			bmp = new Bitmap(w, h);
		}

		public void Load(string file)
		{
			using (var loaded = Image.FromFile(global::PABCSystem.PABCSystem.LocalName(file)))
				bmp = new Bitmap(loaded);
		}

		/// <summary>Draws the picture onto the window with its top-left corner at (x, y).</summary>
		public void Draw(int x, int y)
		{
			GraphABC.Draw(g => g.DrawImage(bmp, x, y, bmp.Width, bmp.Height));
		}

		void Paint(Action<Graphics> action)
		{
			using (Graphics g = Graphics.FromImage(bmp)) action(g);
		}

		public void Rectangle(int x1, int y1, int x2, int y2) => Paint(g => GraphABC.Rectangle(g, x1, y1, x2, y2));
		public void Line(int x1, int y1, int x2, int y2) => Paint(g => GraphABC.Line(g, x1, y1, x2, y2, GraphABC.Pen().Color));
		public void Line(int x1, int y1, int x2, int y2, Color c) => Paint(g => GraphABC.Line(g, x1, y1, x2, y2, c));
		public void Circle(int x, int y, int r) => Paint(g => GraphABC.Circle(g, x, y, r));
		public void TextOut(int x, int y, string s) => Paint(g => GraphABC.TextOut(g, x, y, s));

		public void Save(string file)
		{
			bmp.Save(file, ImageFormat.Png);
		}
	}

	public static class GraphABC
	{
		/// <summary>Once set, the window is repainted through it instead of from the buffer alone.</summary>
		public static Action RedrawProc;
		public static MouseProc OnMouseDown;
		public static MouseProc OnMouseUp;

		/// <summary>Starts the window on its own thread and returns once it is made.</summary>
		public static void InitGraphABC()
		{
			Impl.TextFormat = new StringFormat(StringFormat.GenericTypographic);
			Impl.TextFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			Impl.MainFormThread = new Thread(Impl.InitForm0);
			Impl.MainFormThread.SetApartmentState(ApartmentState.STA);
			Impl.MainFormThread.Start();
			while (!Impl.StartIsComplete) Thread.Sleep(10);
		}

		public static Form MainForm() => Impl._MainForm;
		public static GraphABCWindow Window() => Impl._Window;
		public static GraphABCPen Pen() => Impl._Pen;
		public static GraphABCBrush Brush() => Impl._Brush;
		public static GraphABCFont Font() => Impl._Font;
		public static Bitmap GraphBufferBitmap() => Impl.__buffer;
		public static Graphics GraphWindowGraphics() => Impl.FormGraphics;

		public static int ScreenWidth() => Screen.PrimaryScreen.Bounds.Width;
		public static int ScreenHeight() => Screen.PrimaryScreen.Bounds.Height;
		public static int WindowWidth() => Window().Width;
		public static int WindowHeight() => Window().Height;

		/// <summary>Runs a on the window's thread and waits for it.</summary>
		static void OnFormThread(Action a)
		{
			if (Impl.DrawingControl.InvokeRequired) Impl.DrawingControl.Invoke(a);
			else a();
		}

		public static void SetWindowSize(int w, int h) => OnFormThread(() => Impl.ChangeFormClientSize(w, h));
		public static void SetWindowLeft(int l) => OnFormThread(() => Impl.ChangeFormPos(l, MainForm().Top));
		public static void SetWindowTop(int t) => OnFormThread(() => Impl.ChangeFormPos(MainForm().Left, t));
		public static void SetWindowTitle(string s) => OnFormThread(() => Impl.ChangeFormTitle(s));

		public static void SetPenWidth(int w) => Pen().Width = w;
		public static Color RGB(int r, int g, int b) => Color.FromArgb(r, g, b);
		public static Color ARGB(int a, int r, int g, int b) => Color.FromArgb(a, r, g, b);

		public static void LockGraphics() => Monitor.Enter(Impl.DrawingControl);

		/// <summary>Sends what was drawn on the window on to the screen, also while a click is being handled.</summary>
		public static void UnLockGraphics()
		{
			Impl.FormGraphics.Flush();
			if (x11Display != null) XFlush((IntPtr)x11Display.GetValue(null));
			Monitor.Exit(Impl.DrawingControl);
		}

		// Under X11 the window's drawing waits in the display's queue until the message loop next
		// runs; a long click handler would show nothing until it ends.
		static readonly System.Reflection.FieldInfo x11Display = typeof(Graphics).Assembly.GetType("System.Drawing.GDIPlus")?.GetField("Display", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);

		[System.Runtime.InteropServices.DllImport("libX11")]
		static extern int XFlush(IntPtr display);

		/// <summary>Puts the buffer on the window, through RedrawProc when it is set.</summary>
		internal static void Show()
		{
			OnFormThread(() =>
			{
				if (RedrawProc != null) RedrawProc();
				else
				{
					LockGraphics();
					Impl.FormGraphics.DrawImage(Impl.__buffer, 0, 0);
					UnLockGraphics();
				}
			});
		}

		/// <summary>Draws into the buffer, then shows it.</summary>
		internal static void Draw(Action<Graphics> action)
		{
			lock (Impl.DrawingControl) action(Impl.BitmapGraphics);
			Show();
		}

		/// <summary>The line pen in colour c and the current pen's width.</summary>
		static System.Drawing.Pen LinePen(Color c)
		{
			GraphABCHelper.GraphABCHelper._ColorLinePen.Color = c;
			GraphABCHelper.GraphABCHelper._ColorLinePen.Width = Pen().Width;
			return GraphABCHelper.GraphABCHelper._ColorLinePen;
		}

		internal static void Line(Graphics g, int x1, int y1, int x2, int y2, Color c) => g.DrawLine(LinePen(c), x1, y1, x2, y2);

		internal static void Rectangle(Graphics g, int x1, int y1, int x2, int y2)
		{
			using (var b = new SolidBrush(Brush().Color)) g.FillRectangle(b, x1, y1, x2 - x1, y2 - y1);
			g.DrawRectangle(LinePen(Pen().Color), x1, y1, x2 - x1 - 1, y2 - y1 - 1);
		}

		internal static void Circle(Graphics g, int x, int y, int r)
		{
			using (var b = new SolidBrush(Brush().Color)) g.FillEllipse(b, x - r, y - r, 2 * r, 2 * r);
			g.DrawEllipse(LinePen(Pen().Color), x - r, y - r, 2 * r, 2 * r);
		}

		static System.Drawing.Font CurrentFont() => new System.Drawing.Font(Font().Name, Font().Size);

		internal static void TextOut(Graphics g, int x, int y, string s)
		{
			using (System.Drawing.Font font = CurrentFont())
			{
				SizeF size = g.MeasureString(s, font, new PointF(x, y), Impl.TextFormat);
				if (Brush().Color.A != 0)
					using (var b = new SolidBrush(Brush().Color)) g.FillRectangle(b, x, y, size.Width, size.Height);
				GraphABCHelper.GraphABCHelper._CurrentTextBrush.Color = Font().Color;
				g.DrawString(s, font, GraphABCHelper.GraphABCHelper._CurrentTextBrush, x, y, Impl.TextFormat);
			}
		}

		public static void Line(int x1, int y1, int x2, int y2) => Draw(g => Line(g, x1, y1, x2, y2, Pen().Color));
		public static void Line(int x1, int y1, int x2, int y2, Color c) => Draw(g => Line(g, x1, y1, x2, y2, c));
		public static void Rectangle(int x1, int y1, int x2, int y2) => Draw(g => Rectangle(g, x1, y1, x2, y2));
		public static void Circle(int x, int y, int r) => Draw(g => Circle(g, x, y, r));
		public static void TextOut(int x, int y, string s) => Draw(g => TextOut(g, x, y, s));
		public static void TextOut(int x, int y, int n) => TextOut(x, y, n.ToString());

		public static int TextHeight(string s)
		{
			lock (Impl.DrawingControl)
				using (System.Drawing.Font font = CurrentFont())
					return (int)Math.Ceiling(Impl.BitmapGraphics.MeasureString(s, font, new PointF(0, 0), Impl.TextFormat).Height);
		}
	}
}
