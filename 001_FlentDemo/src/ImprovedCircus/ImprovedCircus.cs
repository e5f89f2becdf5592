namespace Flent.Demo.ImprovedCircus
{
	using System.Collections.Generic;

	public abstract class Performer
	{
		/// <summary>
		/// Sealed in the derived class so no further subclass replaces the list.
		/// </summary>
		public abstract IList<string> PlayedItem { get; protected set; }

		public abstract ICircusPlayer StartShow();

		public abstract void EndShow();
	}

	public interface ICircusPlayer
	{
		ICircusPlayer MonkeysPlay();
		ICircusPlayer ElephantsPlay();
		ICircusPlayer TogetherPlay();
	}

	public class CircusPerfomer : Performer
	{
		public override sealed IList<string> PlayedItem { get; protected set; }

		/// <summary>
		/// Act methods on this class record to PlayedItem, but chaining through the returned player
		/// records nothing.
		/// </summary>
		private readonly ICircusPlayer _circusPlayer = new CircusPlayer();

		public CircusPerfomer()
		{
			PlayedItem = new List<string>();
		}

		public override ICircusPlayer StartShow() => _circusPlayer;

		public ICircusPlayer MonkeysPlay()
		{
			PlayedItem.Add("MonkeyPlay");
			return _circusPlayer;
		}

		public ICircusPlayer ElephantsPlay()
		{
			PlayedItem.Add("ElephantPlay");
			return _circusPlayer;
		}

		public ICircusPlayer TogetherPlay()
		{
			PlayedItem.Add("TogetherPlay");
			return _circusPlayer;
		}

		public override void EndShow()
		{
			// add breakpoint here, each performer may inspect the performance 
		}
	}

	/// <summary>
	/// Each act returns this without recording, so a chain started by StartShow leaves PlayedItem
	/// empty.
	/// </summary>
	public class CircusPlayer : ICircusPlayer
	{
		public ICircusPlayer MonkeysPlay()
		{
			return this;
		}

		public ICircusPlayer ElephantsPlay()
		{
			return this;
		}

		public ICircusPlayer TogetherPlay()
		{
			return this;
		}
	}
}
