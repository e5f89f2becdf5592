/*
 * Records a circus show as a chain of calls. StartShow and each act method return the same
 * performer, so acts can be chained, and each act appends its label to PlayedItem in call order.
 */
using System.Collections.Generic;

namespace Fluent.Demo.Circus
{
    /// <summary>
    /// Real thoughts: Create a fluent interface for a performer that to entertain the audience.
    /// </summary>
    public class CircusPerformer
    {
        /// <summary>
        /// The list is created once per instance and never cleared, so labels from repeated shows
        /// on one performer accumulate.
        /// </summary>
        public List<string> PlayedItem { get; private set; }

        public CircusPerformer()
        {
            PlayedItem = new List<string>();
        }

        public CircusPerformer StartShow()
        {
            return this;
        }

        public CircusPerformer MonkeysPlay()
        {
            PlayedItem.Add("MonkeyPlay");
            return this;
        }

        public CircusPerformer ElephantsPlay()
        {
            PlayedItem.Add("ElephantPlay");
            return this;
        }

        public CircusPerformer TogetherPlay()
        {
            PlayedItem.Add("TogetherPlay");
            return this;
        }

        public void EndShow()
        {
        }
    }
}
