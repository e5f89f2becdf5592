/*
 * Checks that a CircusPerformer takes its five show calls as one chain, even with two acts before
 * StartShow, and that PlayedItem then holds exactly the three act names.
 */
using FluentAssertions;
using Fluent.Demo.Circus;
using NUnit.Framework;

namespace Fluent.Demo.Tests
{
    /// <summary>
    /// CircusPerformerTests
    /// </summary>
    [TestFixture]
    public class CircusPerformerTests
    {
        /// <summary>
        /// All shows can be invoked by fluent way.
        /// </summary>
        [Test]
        public void All_shows_can_be_invoked_by_fluent_way()
        {
            var circusPerformer = new CircusPerformer();

            circusPerformer
                .MonkeysPlay()
                .ElephantsPlay()
                .StartShow()
                .TogetherPlay()
                .EndShow();

            // StartShow and EndShow must add no entry, so five calls give three items.
            circusPerformer.PlayedItem.Count.Should().Be(3);
            circusPerformer.PlayedItem.Should().Contain("MonkeyPlay");
            circusPerformer.PlayedItem.Should().Contain("ElephantPlay");
            circusPerformer.PlayedItem.Should().Contain("TogetherPlay");
        }
    }
}
