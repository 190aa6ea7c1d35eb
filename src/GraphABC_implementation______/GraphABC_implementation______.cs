/*
 * Builds a WinForms window holding a drawing control, a screen-sized white off-screen bitmap and a
 * hidden bottom input panel, and keeps all of this in static fields shared across threads.
 * __InitModule records the calling thread as MainThread, and InitForm0 builds the form, sets
 * StartIsComplete and then runs the message loop on its own thread. For line input,
 * SetIOPanelVisible shows the panel. Pressing Return or the button copies the text plus a newline
 * into readbuffer, hides the panel through Invoke and resumes MainThread.
 */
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
		
		/// <summary>
		/// Holds the last entered line with Environment.NewLine appended. Both input handlers
		/// overwrite it, so each new read replaces the previous value rather than adding to it.
		/// </summary>
		public static string readbuffer = "";
		
		public static GraphABC.GraphABCWindow _Window = new GraphABC.GraphABCWindow();
		
		public static System.Windows.Forms.Form _MainForm;
		
		public static GraphABC.ABCControl _GraphABCControl;
		
		public static GraphABC.GraphABCPen _Pen = new GraphABC.GraphABCPen();
		
		public static GraphABC.GraphABCBrush _Brush = new GraphABC.GraphABCBrush();
		
		public static GraphABC.GraphABCFont _Font = new GraphABC.GraphABCFont();
		
		/// <summary>
		/// After InitBMP this refers to the same Bitmap object as ScreenBitmap.
		/// </summary>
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
		
		/// <summary>
		/// Becomes true only once InitForm has returned, just before the message loop starts.
		/// </summary>
		public static bool StartIsComplete = false;
		
		public static System.Threading.Thread MainFormThread;
		
		/// <summary>
		/// Text cursor that starts at (1,1) and is moved by NextLine.
		/// </summary>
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
		
		public static void ResizeHelper()
		{
			// The Graphics comes from the control's window handle, so after a resize it is
			// recreated. Its transform and smoothing mode are carried over so scaling and
			// antialiasing settings survive the swap. Holding the lock on DrawingControl keeps
			// other code that locks the same object from using FormGraphics while it is disposed.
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
		
		public static void InitializeModule()
		{
			__InitModule();
		}
		
		public static void __InitModule()
		{
			MainThread = System.Threading.Thread.CurrentThread;
			GraphABC.GraphABC.InitGraphABC();
		}
		
		public static void InitForm0()
		{
			InitForm();
			StartIsComplete = true;
			// Application.Run blocks until the form closes, so the thread calling InitForm0
			// becomes the UI thread.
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
			// The panel is exactly one text box high, which is the amount SetIOPanelVisible and
			// SetIOPanelInVisible add to and remove from the form height.
			IOPanel.Size = new System.Drawing.Size(640, InputTextBox.Height);
			IOPanel.Controls.Add(InputTextBox);
			IOPanel.Controls.Add(EnterButton);
			// KeyPreview lets the form's KeyDown handler see Return before the focused text box
			// does.
			_MainForm.KeyPreview = true;
			_MainForm.KeyDown += new System.Windows.Forms.KeyEventHandler(ReadlnTextBoxKeyDown);
			_MainForm.Controls.Add(IOPanel);
			FormGraphics = System.Drawing.Graphics.FromHwnd(DrawingControl.Handle);
			InitBMP();
		}
		
		public static void EnterButtonClick(object Sender, System.EventArgs e)
		{
			// A click does nothing unless a read is pending, meaning the panel is visible.
			if (IOPanel.Visible == false) return;
			readbuffer = InputTextBox.Text + System.Environment.NewLine;
			// Hiding runs on the panel's owning thread through Invoke, and only then is the
			// waiting main thread resumed.
			IOPanel.Invoke(new InvokeHideIOPanel(SetIOPanelInVisible));
			MainThread.Resume();
		}
		
		public static void SetIOPanelInVisible()
		{
			IOPanel.Visible = false;
			GraphABC.GraphABC.MainForm().ActiveControl = DrawingControl;
			GraphABC.GraphABC.MainForm().Height = GraphABC.GraphABC.MainForm().Height - InputTextBox.Height;
		}
		
		public static void ReadlnTextBoxKeyDown(object Sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key presses are ignored unless the panel is visible, so Return only completes a
			// pending read.
			if (IOPanel.Visible == false) return;
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				readbuffer = InputTextBox.Text + System.Environment.NewLine;
				IOPanel.Invoke(new InvokeHideIOPanelFromKey(SetIOPanelInVisible));
				MainThread.Resume();
				// Suppressing the key press stops Return from being passed on to the focused
				// control.
				e.SuppressKeyPress = true;
			}
		}
		
		public static void InitBMP()
		{
			// The bitmap matches the screen size, so it covers any client size the window can
			// take. It is created compatible with FormGraphics and is first filled white.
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
			// Each line advances by the height of "a" minus one. For example, with a height of 16,
			// Y goes 1, 16, 31, and once Y passes the window height it wraps back to 1.
			writecoords.Y = writecoords.Y + (GraphABC.GraphABC.TextHeight(@"a") - 1);
			if (writecoords.Y > GraphABC.GraphABC.Window().Height)
			{
				writecoords.Y = 1;
			}
		}
		
		public static void SetIOPanelVisible()
		{
			InputTextBox.Text = "";
			IOPanel.Visible = true;
			// Grows the form by the text box height so the drawing area is not covered.
			// SetIOPanelInVisible subtracts the same amount.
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
	
	/// <summary>
	/// Marker attribute with no data, applied to the class above.
	/// </summary>
	public class GraphABCAttribute : System.Attribute
	{
		public GraphABCAttribute()
		{
		}
	};
}
