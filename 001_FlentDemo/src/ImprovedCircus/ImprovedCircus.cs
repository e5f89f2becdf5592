/*
 * Splits the circus show so that only acts can be chained after StartShow. The performer hands out
 * an ICircusPlayer, and each act called on it goes back to the performer, which appends the label
 * to PlayedItem and returns the same player. The performer and its single player reference each
 * other and are created together in the constructor. EndShow is declared on Performer and not on
 * the player, so it is called on the performer itself.
 */
namespace Flent.Demo.ImprovedCircus
{
	using System.Collections.Generic;

	public abstract class Performer
	{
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

		private readonly ICircusPlayer _circusPlayer;

		public CircusPerfomer()
		{
			PlayedItem = new List<string>();
			// Passing this lets the player route every act back to this performer's list.
			_circusPlayer = new CircusPlayer(this);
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
	/// Each act records through the performer's act of the same name, which hands this player back.
	/// </summary>
	public class CircusPlayer : ICircusPlayer
	{
		private readonly CircusPerfomer _performer;

		public CircusPlayer(CircusPerfomer performer)
		{
			_performer = performer;
		}

		public ICircusPlayer MonkeysPlay()
		{
			return _performer.MonkeysPlay();
		}

		public ICircusPlayer ElephantsPlay()
		{
			return _performer.ElephantsPlay();
		}

		public ICircusPlayer TogetherPlay()
		{
			return _performer.TogetherPlay();
		}
	}
}
