using FluentAssertions;
using Flent.Demo.Circus;
using Flent.Demo.CustomerValidator;
using Flent.Demo.DrawingBoard;
using Flent.Demo.ImprovedCircus;
using Fluent.Demo.Tests;
using NUnit.Framework;

namespace Flent.Demo.Tests
{
    /// <summary>
    /// FlentDemoTests
    /// </summary>
    [TestFixture]
    public class FlentDemoTests
    {
        /// <summary>
        /// The three acts are recorded in call order; StartShow and EndShow add nothing.
        /// </summary>
        [Test]
        public void Circus_chain_records_acts_in_order()
        {
            var performer = new CircusPerformer();

            performer.MonkeysPlay().ElephantsPlay().StartShow().TogetherPlay().EndShow();

            performer.PlayedItem.Should().Equal("MonkeyPlay", "ElephantPlay", "TogetherPlay");
        }

        /// <summary>
        /// A chain started by StartShow records each act through the performer, in call order.
        /// </summary>
        [Test]
        public void Improved_circus_chain_records_acts_in_order()
        {
            Performer performer = new CircusPerfomer();

            performer.StartShow().ElephantsPlay().MonkeysPlay().TogetherPlay();
            performer.EndShow();

            performer.PlayedItem.Should().Equal("ElephantPlay", "MonkeyPlay", "TogetherPlay");
        }

        /// <summary>
        /// Nothing is checked before OnCondition; after it, only the failing items are reported.
        /// </summary>
        [Test]
        public void Validator_reports_failing_items_once_a_condition_is_set()
        {
            var student = new Student { Name = "Student", Email = string.Empty };
            var customer = new Customer { Name = string.Empty, Email = "xx@xx.com" };
            var validator = new Validator<string>().MapPath(
                Path.For(student).Property(x => x.Name),
                Path.For(student).Property(x => x.Email),
                Path.For(customer).Property(x => x.Name),
                Path.For(customer).Property(x => x.Email));

            validator.Validate();
            validator.Result().Should().BeEmpty();

            validator.OnCondition(value => !string.IsNullOrEmpty(value as string)).Validate();

            var result = validator.Result();
            result.Should().HaveCount(2);
            result[0].Name.Should().Be("Email");
            result[0].Value.Should().BeEmpty();
            result[0].ModelType.Should().Be(typeof(Student));
            result[1].Name.Should().Be("Name");
            result[1].Value.Should().BeEmpty();
            result[1].ModelType.Should().Be(typeof(Customer));
        }

        /// <summary>
        /// A value-type property and a field, both read as object, give their names and values.
        /// </summary>
        [Test]
        public void Property_of_object_reads_boxed_property_and_field()
        {
            var model = new Person { Age = 42, Note = "note" };

            var age = Path.For(model).Property<object>(x => x.Age);
            var note = Path.For(model).Property<object>(x => x.Note);

            age.Name.Should().Be("Age");
            age.Value.Should().Be(42);
            note.Name.Should().Be("Note");
            note.Value.Should().Be("note");
        }

        /// <summary>
        /// Each drawing clears the canvas, so History holds just the dog's head and mouth.
        /// </summary>
        [Test]
        public void Canvas_keeps_only_the_last_drawing()
        {
            var canvas = new Canvas();
            var head = new Circle();
            var mouth = new Rectangle();

            canvas.DrawPig(new Circle(), new Rectangle());
            canvas.DrawDog(head, mouth);

            canvas.History.Should().HaveCount(2);
            canvas.History[0].Name.Should().Be("Circle");
            canvas.History[0].Type.Should().Be(typeof(Circle));
            canvas.History[0].Shape.Should().BeSameAs(head);
            canvas.History[1].Name.Should().Be("Rectangle");
            canvas.History[1].Type.Should().Be(typeof(Rectangle));
            canvas.History[1].Shape.Should().BeSameAs(mouth);
        }
    }
}
