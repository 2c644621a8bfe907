/*
 * Base for match managers: it keeps the data manager passed to the constructor for subclasses, and
 * PrepareData returns true unless overridden.
 */
using utilCommon;

namespace appMatch
{
	public class MatchManager
	{
		protected MatchDataMgr m_DataManager = null;
		
		
		// contructor
		///////////////////////////////////////////////////////////////////////////////////////////
		public MatchManager(MatchDataMgr matchDataMgr)
		{
			m_DataManager = matchDataMgr;
		}

        public virtual bool PrepareData(float fRealTime)
        {
            return true;
        }

	}
}
