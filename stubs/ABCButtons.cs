// Stand-in for the ABCButtons runtime unit: buttons drawn on the graphics window. Presses and
// clicks are handled by the program's own ABCButtons_implementation______.
using System.Drawing;

namespace ABCButtons
{
	public delegate void ButtonABCProc(ButtonABC button);

	public partial class ABCButtons
	{
		public static void __FinalizeModule__()
		{
		}
	}

	public class ButtonABC : ABCObjects.UIElementABC
	{
		string text;
		Color color;
		public System.Action OnClick;
		public ButtonABCProc OnClickExt;

		/// <summary>Makes the button, adds it to the window's elements and draws it.</summary>
		public ButtonABC(int x, int y, int w, int h, string text, Color color) : base(x, y, w, h)
		{
			this.text = text;
			this.color = color;
			ABCObjects_implementation______.ABCObjects_implementation______.UiElementList.Add(this);
			Redraw();
		}

		public string Text { get => text; set => Change(() => text = value); }

		public Point Position
		{
			get => new Point(Left, Top);
			set => Change(() => { left = value.X; top = value.Y; });
		}

		public void Redraw() => Repaint(Bounds);

		public void MoveOn(int dx, int dy) => Position = new Point(Left + dx, Top + dy);

		public override void Draw(int x, int y, Graphics g)
		{
			var box = new Rectangle(x, y, Width - 1, Height - 1);
			using (var fill = new SolidBrush(color)) g.FillRectangle(fill, box);
			g.DrawRectangle(Pens.Black, box);
			using (var font = new Font("Arial", 12))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				g.DrawString(text, font, Brushes.Black, box, format);
		}
	}
}
