/*
 * Records which shapes make up a drawing. Canvas draw methods pass each shape through a typed
 * Drawing wrapper and register it, storing its name, runtime type and instance in a history that
 * each draw call replaces. Drawer.For lets the wrapper's shape type be inferred from an argument
 * instead of being written out.
 */
using System;
using System.Collections.Generic;

namespace Fluent.Demo.DrawingBoard
{
    /// <summary>
    /// Real thoughts: Create a dynamic drawing decision maker to drow duing registration.
    /// </summary>
    public class Drawing<TShape> where TShape : IShape
    {
        public TShape Shape { get; private set; }

        /// <summary>
        /// Keeps the shape and hands the same instance back, so the result can be passed straight
        /// to Register.
        /// </summary>
        public TShape Draw(TShape shape)
        {
            Shape = shape;
            return shape;
        }
    }

    public class Canvas
    {
        List<DrawingRegistration> _history
        {
            get;
            set;
        }

        public IReadOnlyList<DrawingRegistration> History
        {
            get
            {
                // AsReadOnly wraps the live list, so callers see later draws but cannot add or
                // remove entries.
                return _history.AsReadOnly();
            }
        }

        public Canvas()
        {
            _history = new List<DrawingRegistration>();
        }

        private void Register(params IShape[] shapes)
        {
            foreach (var sp in shapes)
            {
                _history.Add(new DrawingRegistration(sp.Name, sp.GetType(), sp));
            }
        }

        public void DrawPig(Circle head, Rectangle mouth)
        {
            // History is cleared first, so after this call it holds exactly two entries, head then
            // mouth.
            _history.Clear();
            Register(new Drawing<Circle>().Draw(head),
                     new Drawing<Rectangle>().Draw(mouth)
                     );
        }

        public void DrawDog(Circle head, Rectangle mouth)
        {
            _history.Clear();
            Register(Drawer.For(head).Draw(head),
                     Drawer.For(mouth).Draw(mouth)
                     );
        }
    }

    #region Constant Objects (Static)
    public static class Drawer
    {
        /// <summary>
        /// The argument is used only to infer TShape; a new, empty Drawing is returned.
        /// </summary>
        public static Drawing<TShape> For<TShape>(TShape shape) where TShape : IShape
        {
            return new Drawing<TShape>();
        }
    }

    public class DrawingRegistration
    {
        public string Name { get; private set; }
        public IShape Shape { get; private set; }
        public Type Type { get; private set; }

        public DrawingRegistration(string name, Type type, IShape shape)
        {
            Name = name;
            Shape = shape;
            Type = type;
        }
    }

    #endregion

    public interface IShape
    {
        string Name { get; }
    }

    public class Circle : IShape
    {
        public string Name
        {
            get
            {
                return "Circle";
            }
        }
    }
    public class Rectangle : IShape
    {
        public string Name
        {
            get
            {
                return "Rectangle";
            }
        }
    }
    public class Triangle : IShape
    {
        public string Name
        {
            get
            {
                return "Triangle";
            }
        }
    }
}
