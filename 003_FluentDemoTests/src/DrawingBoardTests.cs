/*
 * Checks how Canvas records drawings: DrawPig and DrawDog each take a Circle and a Rectangle, and
 * History is expected to hold one entry per shape, giving its name and the very instance passed,
 * with each drawing replacing the one before.
 */
using NUnit.Framework;
using FluentAssertions;
using Fluent.Demo.DrawingBoard;

namespace Fluent.Demo.Tests
{
    /// <summary>
    /// DrawingBoardTests
    /// </summary>
    [TestFixture]
    public class DrawingBoardTests
    {
        /// <summary>
        /// Should_draw_a_pig
        /// </summary>
        [Test]
        public void Should_draw_a_pig()
        {
            var canvas = new Canvas();

            canvas.DrawPig(new Circle(), new Rectangle());

            canvas.History.Count.Should().Be(2);
        }

        /// <summary>
        /// Should_draw_a_Dog
        /// </summary>
        [Test]
        public void Should_draw_a_Dog()
        {
            var canvas = new Canvas();

            canvas.DrawDog(new Circle(), new Rectangle());

            canvas.History.Count.Should().Be(2);
        }

        /// <summary>
        /// Each drawing clears the canvas, so History holds just the pig's head and mouth.
        /// </summary>
        [Test]
        public void Should_keep_only_the_last_drawing()
        {
            var canvas = new Canvas();
            var head = new Circle();
            var mouth = new Rectangle();

            // The dog's two entries must be gone after the pig is drawn; otherwise the count would
            // be four.
            canvas.DrawDog(new Circle(), new Rectangle());
            canvas.DrawPig(head, mouth);

            canvas.History.Count.Should().Be(2);
            canvas.History[0].Name.Should().Be("Circle");
            // BeSameAs compares references, so a copied shape would fail.
            canvas.History[0].Shape.Should().BeSameAs(head);
            canvas.History[1].Name.Should().Be("Rectangle");
            canvas.History[1].Shape.Should().BeSameAs(mouth);
        }
    }
}
