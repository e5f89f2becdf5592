using FluentAssertions;
using Fluent.Demo.ImprovedCircus;
using NUnit.Framework;
using System.Collections.Generic;

namespace Fluent.Demo.Tests
{
    /// <summary>
    /// ImprovedCircusPlayerTests
    /// </summary>
    [TestFixture]
    public class ImprovedCircusPlayerTests
    {
        /// <summary>
        /// Circus performance should with sequence.
        /// </summary>
        [Test]
        public void Circus_performance_should_with_sequence()
        {
            // Declared as the Performer type, so the chain only uses members reachable through
            // Performer.
            Performer circusPerformer = new CircusPerformer();

            // The chain starts with StartShow, following the order this test is named for.
            circusPerformer
                .StartShow()
                .MonkeysPlay()
                .ElephantsPlay()
                .TogetherPlay()
                .EndShow();
            // The played acts are read through CircusPlayer rather than from the performer itself.
            IList<string> names = circusPerformer.CircusPlayer.PlayedItem;

            // Assert.
            names.Count.Should().Be(3);
        }

        /// <summary>
        /// Acts are recorded in call order, and a new show starts with an empty list.
        /// </summary>
        [Test]
        public void Acts_are_recorded_in_order_and_a_new_show_starts_empty()
        {
            Performer circusPerformer = new CircusPerformer();

            circusPerformer.StartShow().ElephantsPlay().MonkeysPlay().TogetherPlay();
            circusPerformer.CircusPlayer.PlayedItem.Should().Equal("ElephantPlay", "MonkeyPlay", "TogetherPlay");

            circusPerformer.StartShow().PlayedItem.Should().BeEmpty();
        }
    }
}
