/*
 * Records a circus show as a fluent chain: each act method appends its fixed label to PlayedItem
 * and returns the same performer, so a chain such as StartShow().MonkeysPlay().EndShow() logs the
 * acts in call order.
 */
namespace Flent.Demo.Circus
{
	using System.Collections.Generic;

	public class CircusPerformer
	{
		public List<string> PlayedItem { get; private set; }

		public CircusPerformer()
		{
			PlayedItem = new List<string>();
		}

		public CircusPerformer StartShow() => this;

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
			// add breakpoint here, each performer may inspect the performance 
		}
	}
}
