/*
 * Enforces the order of a circus show through return types. StartShow on a performer creates a new
 * player, and the player's act methods chain on themselves. TogetherPlay ends the acts by
 * returning the owning performer, after which only EndShow or another StartShow fit.
 */
using System.Collections.Generic;

namespace Fluent.Demo.ImprovedCircus
{
    public interface ICircusPlayer
    {
        IList<string> PlayedItem { get; }
        ICircusPlayer MonkeysPlay();
        ICircusPlayer ElephantsPlay();
        Performer TogetherPlay();
    }

    public abstract class Performer
    {
        public abstract ICircusPlayer CircusPlayer { get; }
        public abstract ICircusPlayer StartShow();

        public abstract void EndShow();
    }

    public class CircusPerformer : Performer
    {
        private ICircusPlayer _circusPlayer;

        public override ICircusPlayer CircusPlayer
        {
            get
            {
                return _circusPlayer;
            }
        }

        public override ICircusPlayer StartShow()
        {
            // Each start replaces the previous player, so PlayedItem begins empty; before the
            // first start, CircusPlayer is null.
            _circusPlayer = new CircusPlayer(this);
            return _circusPlayer;
        }

        public override void EndShow()
        {
        }
    }

    public class CircusPlayer : ICircusPlayer
    {
        public IList<string> PlayedItem { get; private set; }

        private readonly Performer _performer;

        public CircusPlayer(Performer performer)
        {
            _performer = performer;
            PlayedItem = new List<string>();
        }

        public ICircusPlayer MonkeysPlay()
        {
            PlayedItem.Add("MonkeyPlay");
            return this;
        }

        public ICircusPlayer ElephantsPlay()
        {
            PlayedItem.Add("ElephantPlay");
            return this;
        }

        public Performer TogetherPlay()
        {
            PlayedItem.Add("TogetherPlay");
            // Returning the performer rather than this stops further acts from being chained after
            // TogetherPlay.
            return _performer;
        }
    }
}
