/*
 * Records shapes drawn onto a canvas. Drawing<TShape> stores and returns the shape it draws.
 * Canvas.DrawPig and DrawDog register a head circle and a mouth rectangle by name, runtime type
 * and instance, and expose them as a read-only History. Drawer.For infers TShape from its
 * argument, so the caller does not have to write the type.
 */
namespace Flent.Demo.DrawingBoard
{
	using System.Collections.Generic;

	public interface IShape
	{
		string Name { get; }
	}

	public class Drawing<TShape> where TShape : IShape
	{
		public TShape Shape { get; private set; }

		public TShape Draw(TShape shape)
		{
			Shape = shape;
			return shape;
		}
	}

	public class Canvas
	{
		private List<DrawingRegistration> _history { get; set; }

		public IReadOnlyList<DrawingRegistration> History
		{
			// AsReadOnly wraps the live list, so callers see later draws but cannot add entries.
			get { return _history.AsReadOnly(); }
		}

		public Canvas()
		{
			_history = new List<DrawingRegistration>();
		}

		private void Register(params IShape[] shapes)
		{
			foreach (var shape in shapes)
				_history.Add(new DrawingRegistration(shape.Name, shape.GetType(), shape));
		}

		public void DrawPig(Circle head, Rectangle mouth)
		{
			// Both drawing methods clear first, so History holds only the shapes from the latest
			// call.
			_history.Clear();
			Register(
				new Drawing<Circle>().Draw(head),
				new Drawing<Rectangle>().Draw(mouth));
		}

		public void DrawDog(Circle head, Rectangle mouth)
		{
			_history.Clear();
			Register(
				Drawer.For(head).Draw(head),
				Drawer.For(mouth).Draw(mouth));
		}
	}

	public static class Drawer
	{
		public static Drawing<TShape> For<TShape>(TShape shape) where TShape : IShape
		{
			return new Drawing<TShape>();
		}
	}

	public class DrawingRegistration
	{
		public string Name { get; private set; }
		public IShape Shape { get; private set; }
		public System.Type Type { get; private set; }

		public DrawingRegistration(string name, System.Type type, IShape shape)
		{
			Name = name;
			Shape = shape;
			Type = type;
		}
	}

	public class Circle : IShape
	{
		public string Name { get { return "Circle"; } }
	}

	public class Rectangle : IShape
	{
		public string Name { get { return "Rectangle"; } }
	}

	public class Triangle : IShape
	{
		public string Name { get { return "Triangle"; } }
	}
}
