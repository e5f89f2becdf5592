using FluentAssertions;
using Flent.Demo.ImprovedCircus;
using Fluent.Demo.Tests;
using NUnit.Framework;
using FlentValidator = Flent.Demo.CustomerValidator;

namespace Flent.Demo.Tests
{
    /// <summary>
    /// FlentDemoTests
    /// </summary>
    [TestFixture]
    public class FlentDemoTests
    {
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
        /// A value-type property and a field, both read as object, give their names and values.
        /// </summary>
        [Test]
        public void Property_of_object_reads_boxed_property_and_field()
        {
            var model = new Person { Age = 42, Note = "note" };

            var age = FlentValidator.Path.For(model).Property<object>(x => x.Age);
            var note = FlentValidator.Path.For(model).Property<object>(x => x.Note);

            age.Name.Should().Be("Age");
            age.Value.Should().Be(42);
            note.Name.Should().Be("Note");
            note.Value.Should().Be("note");
        }
    }
}
