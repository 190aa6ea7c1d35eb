// Stand-in for the ABCObjects runtime unit: objects placed on the graphics window. The lists and
// the repainting of the window (drawRect) are the program's own, in ABCObjects_implementation______.
using System.Collections;
using System.Drawing;
using Impl = ABCObjects_implementation______.ABCObjects_implementation______;

namespace ABCObjects
{
	public class ObjectABC
	{
		protected int left, top;
		int width, height;
		bool visible = true;

		public ObjectABC(int x, int y, int w, int h)
		{
			left = x;
			top = y;
			width = w;
			height = h;
		}

		protected Rectangle Bounds => new Rectangle(left, top, width, height);

		/// <summary>Changes the object and repaints where it was and where it is now.</summary>
		protected void Change(System.Action change)
		{
			Rectangle before = Bounds;
			change();
			Repaint(Rectangle.Union(before, Bounds));
		}

		/// <summary>Repaints the window area r on the window's thread.</summary>
		protected static void Repaint(Rectangle r)
		{
			var control = GraphABC_implementation______.GraphABC_implementation______.DrawingControl;
			if (control.InvokeRequired) control.Invoke(new System.Action(() => Impl.drawRect(r)));
			else Impl.drawRect(r);
		}

		public int Left { get => left; set => Change(() => left = value); }
		public int Top { get => top; set => Change(() => top = value); }
		public int Width { get => width; set => Change(() => width = value); }
		public int Height { get => height; set => Change(() => height = value); }
		public bool Visible { get => visible; set => Change(() => visible = value); }

		public bool IntersectRect(Rectangle r) => Bounds.IntersectsWith(r);

		/// <summary>Draws the object with its top-left corner at (x, y) on g.</summary>
		public virtual void Draw(int x, int y, Graphics g)
		{
		}
	}

	public class UIElementABC : ObjectABC
	{
		public UIElementABC(int x, int y, int w, int h) : base(x, y, w, h)
		{
		}

		/// <summary>Whether (x, y) lies on the element; never while it is hidden.</summary>
		public bool PtInside(int x, int y) => Visible && Bounds.Contains(x, y);
	}

	public class ObjectsABCArray
	{
		ArrayList list;

		public ObjectsABCArray(ArrayList list)
		{
			this.list = list;
		}
	}
}
