/*
 * Builds the client-side model of real events from a list response packet: Generation empties the
 * event map, pairs each event entry with its base-data record, attaches talker objects made by
 * CreateTalker, and then attaches steps read from the base data. Each CRealEventEvent owns its
 * talkers, keyed by talker index, and its steps, kept in base-data order. Talker subclasses differ
 * only in how they produce a display name, either from the packet's third string parameter or from
 * a fixed label. The three phases must run in this order, because talkers and steps are reached
 * through the events created in the first phase.
 */
using System;
using System.Collections.Generic;
using contentsBase;
using dataCommon;

using utilDataHouse;
using appCommon;       
using utilCommon;


using UnityEngine;   

namespace appCommon
{
    /// <summary>
    /// Per-table data object holding the real events of one response; it is created through
    /// Allocator with the table and key that are passed on to the IObject base.
    /// </summary>
    public class appDataRealEvent : IObject
    {
        /// <summary>
        /// Keyed by the event serial from the packet, not by the base-data index, so two entries
        /// that share an index but differ in serial become separate events.
        /// </summary>
        public Dictionary<long, CRealEventEvent> m_dicEvent = new Dictionary<long, CRealEventEvent>();

        public appDataRealEvent(int nTable, long n64Key) : base(nTable, n64Key)
        {

        }

        /// <summary>
        /// Creates the object from the table and key alone.
        /// </summary>
        public static IObject Allocator(int nTable, long n64Key, object param)
        {
            return new appDataRealEvent(nTable, n64Key);
        }

        /// <summary>
        /// Drops all events from the map; the event objects themselves are not cleared, so anything
        /// still holding one keeps its talkers and steps.
        /// </summary>
        public void ClearAll()
        {
            m_dicEvent.Clear();
        }

        /// <summary>
        /// Maps a talker type to its subclass; any value without a case, including one cast from an
        /// out-of-range packet byte, yields null, which Generation treats as failure.
        /// </summary>
        public CRealEventTalker CreateTalker(eRealEventTalkerType eType)
        {
            CRealEventTalker pTalker = null;
            switch (eType)
            {
                case eRealEventTalkerType.eRETT_Coach:
                    pTalker = new CTalkerCoach();
                    break;
                case eRealEventTalkerType.eRETT_Team:
                    pTalker = new CTalkerTeam();
                    break;
                case eRealEventTalkerType.eRETT_PlayerAll:
                    pTalker = new CTalkerPlayerAll();
                    break;
                case eRealEventTalkerType.eRETT_PlayerRandom:
                    pTalker = new CTalkerPlayerRandom();
                    break;
                case eRealEventTalkerType.eRETT_PlayerCondition:
                    pTalker = new CTalkerPlayerCondition();
                    break;
                case eRealEventTalkerType.eRETT_PlayerCaptain:
                    pTalker = new CTalkerPlayerCaptain();
                    break;
                case eRealEventTalkerType.eRETT_PlayerGrade:
                    pTalker = new CTalkerPlayerGrade();
                    break;
                case eRealEventTalkerType.eRETT_PlayerInjury:
                    pTalker = new CTalkerPlayerInjury();
                    break;
                case eRealEventTalkerType.eRETT_Supporters:
                    pTalker = new CTalkerSupporters();
                    break;
                case eRealEventTalkerType.eRETT_Fan:
                    pTalker = new CTalkerFan();
                    break;
                case eRealEventTalkerType.eRETT_Sponsor:
                    pTalker = new CTalkerSponsor();
                    break;
                case eRealEventTalkerType.eRETT_Investor:
                    pTalker = new CTalkerInvestor();
                    break;
            }
            return (pTalker);
        }

        /// <summary>
        /// Returns true once all three phases finish, and false as soon as a talker names an
        /// unknown event serial or a type with no subclass; on false, the events and talkers built
        /// so far stay in m_dicEvent without their steps.
        /// </summary>
        public bool Generation(CPT_REALEVENT_UB_RS_LIST packet)
        {            
            // Because the map is emptied first, every event is a new object, so its talker map and
            // step list start empty and a repeated call does not duplicate steps.
            ClearAll();
            for (int i = 0; i < packet.m_vecInfo.Length(); i++)
            {
                T_stRealEventInfo pRealEventInfo = (T_stRealEventInfo)packet.m_vecInfo[i];

                // 리스트의 정보는 다 살아 있어야 한다.
                hdRealEvent_Event hdRealEvent = (hdRealEvent_Event)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_RealEvent_Event, pRealEventInfo.m_indexRealEvent);
                // Entries whose event index has no base-data record are skipped; any talker that
                // later names such a serial makes the whole call return false.
                if (null == hdRealEvent)
                {
                    continue;
                }
                CRealEventEvent pRealEventEvent;
                // A serial seen twice reuses the same event, and the later entry's base data and
                // info overwrite the earlier ones.
                if (!m_dicEvent.TryGetValue(pRealEventInfo.m_serialRealEvent, out pRealEventEvent))
                {
                    pRealEventEvent = new CRealEventEvent();
                    m_dicEvent.Add(pRealEventInfo.m_serialRealEvent, pRealEventEvent);
                }
                
                pRealEventEvent.m_hdData = hdRealEvent;
                pRealEventEvent.m_info = pRealEventInfo;
            }            
            for (int i = 0; i <  packet.m_vecTalker.Length(); i++)
            {
                T_stRealEventTalker pRealEventTalker = (T_stRealEventTalker)packet.m_vecTalker[i];

                CRealEventEvent pRealEventEvent;
                m_dicEvent.TryGetValue(pRealEventTalker.m_serialRealEvent, out pRealEventEvent);
                if (null == pRealEventEvent)
                {
                    return (false);
                }

                // The packet carries the type as a byte, which is cast straight to the enum.
                CRealEventTalker pRealEventTalker_Impl = CreateTalker((eRealEventTalkerType)pRealEventTalker.m_byTalkerType);
                if (null == pRealEventTalker_Impl)
                {
                    return (false);
                }

                // Searches the event's linked talker records for the one with this event index and
                // this talker index; if none matches, m_hdData stays null and the talker is still
                // added.
                foreach (hdRealEvent_Talker it in pRealEventEvent.m_hdData.m_linkTalker.GetLinked())
                {
                    if (pRealEventEvent.m_info.m_indexRealEvent == it.m_indexRealEvent && pRealEventTalker.m_byTalkerIdx == it.m_indexTalker)
                    {                        
                        pRealEventTalker_Impl.m_hdData = it;
                        break;
                    }
                }
                pRealEventTalker_Impl.m_talker = pRealEventTalker;
                // Dictionary.Add throws if two talkers of one event share a talker index.
                pRealEventEvent.m_dicTalker.Add(pRealEventTalker.m_byTalkerIdx, pRealEventTalker_Impl);                
                pRealEventTalker_Impl.GetTalkerName();
            }
            
            foreach (var it in m_dicEvent)
            {
                CRealEventEvent pRealEventEvent = it.Value;

                // Appends each linked step whose event index matches, in the order GetLinked
                // returns them; an event with no matching step ends up with an empty list.
                foreach (hdRealEvent_Step rStep in pRealEventEvent.m_hdData.m_linkStep.GetLinked())
                {
                    if (pRealEventEvent.m_info.m_indexRealEvent == rStep.m_indexRealEvent)
                    {
                        CRealEventStep step = new CRealEventStep();
                        if (null == step)
                        {
                            return false;
                        }

                        step.m_hdData = rStep;
                        pRealEventEvent.m_listStep.Add(step);
                    }
                }
            }


            return (true);
        }



    }

    /// <summary>
    /// One event: its base-data record, its packet info, its talkers keyed by talker index and its
    /// ordered steps.
    /// </summary>
    public class CRealEventEvent
    {
        public hdRealEvent_Event m_hdData;
        public T_stRealEventInfo m_info;
    
        public byte m_byTempAnswerNumber;

        public Dictionary<int, CRealEventTalker> m_dicTalker = new Dictionary<int, CRealEventTalker>();
        public List<CRealEventStep> m_listStep = new List<CRealEventStep>();

        public CRealEventEvent()
        {

        }

        /// <summary>
        /// Reads only the first step's m_nIsViabvle and returns true when it is 0; the step list
        /// must hold at least one step, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public bool IsOnlyOneAnswer()
        {
            return 0 == m_listStep[0].m_hdData.m_nIsViabvle;
        }
    }

    /// <summary>
    /// Base talker that pairs a base-data talker record with its packet entry; Generation sets both
    /// fields after construction, and m_hdData stays null when no base-data record matched.
    /// </summary>
    public class CRealEventTalker
    {
        public hdRealEvent_Talker   m_hdData;
        public T_stRealEventTalker  m_talker;

        public CRealEventTalker()
        {

        }

        /// <summary>
        /// Falls back to eRETT_Invalid when no packet entry is attached; otherwise it casts the
        /// stored byte.
        /// </summary>
        public eRealEventTalkerType GetTalkerType()
        {
            if(null == m_talker)
            {
                return eRealEventTalkerType.eRETT_Invalid;
            }
            return (eRealEventTalkerType)m_talker.m_byTalkerType;        
        }

        /// <summary>
        /// Returns 0 when no packet entry is attached, which cannot be told apart from a real index
        /// of 0.
        /// </summary>
        public byte GetTalkerIdx()
        {
            if(null == m_talker)
            {
                return 0;
            }
            return m_talker.m_byTalkerIdx;
        }

        /// <summary>
        /// Subclasses override this; the base returns an empty string.
        /// </summary>
        public virtual string GetTalkerName()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Its name is the packet entry's m_strTalkerParam3, with a fixed error text when no entry is
    /// attached; the team and single-player talkers below follow the same pattern.
    /// </summary>
    public class CTalkerCoach : CRealEventTalker
    {
        public CTalkerCoach()
        {

        }

        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerCoach::Error";
            }
            return m_talker.m_strTalkerParam3;
        }
    }

    public class CTalkerTeam : CRealEventTalker
    {
        public CTalkerTeam()
        {

        }

        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerTeam::Error";
            }
            return m_talker.m_strTalkerParam3;
        }        
    }


    /// <summary>
    /// Talkers that stand for a group return a fixed label and never read the packet entry;
    /// supporters, fans, sponsors and investors below do the same.
    /// </summary>
    public class CTalkerPlayerAll : CRealEventTalker
    {
        public CTalkerPlayerAll()
        {

        }

        public override string GetTalkerName()
        {
            String cstrName = "PlayerAll";
            return (cstrName);
        }
    }

    public class CTalkerPlayerRandom : CRealEventTalker
    {
        public CTalkerPlayerRandom()
        {

        }

        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerTeam::Error";
            }
            return m_talker.m_strTalkerParam3;
        }        
    }

    public class CTalkerPlayerCondition : CRealEventTalker
    {
        public CTalkerPlayerCondition()
        {

        }

        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerTeam::Error";
            }
            return m_talker.m_strTalkerParam3;
        }        
    }
    
    public class CTalkerPlayerCaptain : CRealEventTalker
    {
        public CTalkerPlayerCaptain()
        {

        }

        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerTeam::Error";
            }
            return m_talker.m_strTalkerParam3;
        }        
    }

    public class CTalkerPlayerGrade : CRealEventTalker
    {
        public CTalkerPlayerGrade()
        {

        }

        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerTeam::Error";
            }
            return m_talker.m_strTalkerParam3;
        }        
    }

    public class CTalkerPlayerInjury : CRealEventTalker
    {
        public CTalkerPlayerInjury()
        {

        }
        public override string GetTalkerName()
        {
            if (null == m_talker)
            {
                return "CTalkerTeam::Error";
            }
            return m_talker.m_strTalkerParam3;
        }        
    }

    public class CTalkerSupporters : CRealEventTalker
    {
        public CTalkerSupporters()
        {

        }

        public override string GetTalkerName()
        {
            String cstrName = "Supporters";
            return (cstrName);
        }
    }

    public class CTalkerFan : CRealEventTalker
    {
        public CTalkerFan()
        {

        }

        public override string GetTalkerName()
        {
            String cstrName = "Fan";
            return (cstrName);
        }
    }

    public class CTalkerSponsor : CRealEventTalker
    {
        public CTalkerSponsor()
        {

        }

        public override string GetTalkerName()
        {
            String cstrName = "Sponsor";
            return (cstrName);
        }
    }

    public class CTalkerInvestor : CRealEventTalker
    {
        public CTalkerInvestor()
        {

        }

        public override string GetTalkerName()
        {
            String cstrName = "Investor";
            return (cstrName);
        }
    }

    /// <summary>
    /// A step wraps only its base-data record; Generation fills it in and appends it to its event's
    /// step list.
    /// </summary>
    public class CRealEventStep
    {
        public hdRealEvent_Step    m_hdData;
        public CRealEventStep()
        {

        }
    }
}
