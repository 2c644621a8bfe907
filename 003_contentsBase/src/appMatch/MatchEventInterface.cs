/*
 * Defines the event contract of stream serialization plus event type, setup type and real-time
 * queries, and MatchEventBase, a concrete default whose serialize calls return false and whose
 * queries return 0 or None.
 */
using System.IO;

namespace appMatch
{
    public abstract class MatchEventInterface
    {
        protected MatchEventInterface() { }

        public abstract bool Serialize(Stream stream);
        public abstract bool DeSerialize(Stream stream);
        public abstract int GetEventSetupType();
        public abstract E_MatchEventType GetEventType();
        public abstract float GetEventRealTime();
    }

    public class MatchEventBase : MatchEventInterface
    {
        public MatchEventBase() { }

        /// <summary>
        /// Does nothing here; MatchEventHeader overrides it to zero its fields.
        /// </summary>
        public virtual void Initialize() { }

        override public bool Serialize(Stream stream)
        {
            return false;
        }

        override public bool DeSerialize(Stream stream)
        {
            return false;
        }

        override public int GetEventSetupType()
        {
            return 0;
        }

        override public E_MatchEventType GetEventType()
        {
            return E_MatchEventType.None;
        }

        override public float GetEventRealTime()
        {
            return 0;
        }
    }

}
