/*
 * Tracks where a client connection is in its connect/login sequence and rejects out-of-order
 * moves. netConnectionMgr keeps one CONNECTION_STEP_INFO guarded by lock(this). StartStep enters
 * Login_Connect, and ModifyStep then advances through the work or DEVACC chain. ModifyStepSub
 * moves sub-steps within the current step. RESTART, RELOGIN and the error steps can be entered
 * from any other step, and ClearStep returns from them to None. A rejected move leaves the step
 * unchanged, sets m_LastError and returns false. A separate pair of login sequence counters
 * records whether the latest login attempt has completed.
 */
using System;
using System.Collections.Generic;
using utilCommon;

namespace netCommon
{
    public class netConnectionMgr
    {
        public enum CONST
        {
            /// <summary>
            /// This is the lower bound for every step time-out. ModifyStep and ModifyStepSub raise
            /// any smaller requested term to it. It is in the same tick units that
            /// CONNECTION_STEP_INFO.IsTimeOut() compares with elapsed DateTime ticks.
            /// </summary>
            CONST_StepTimeOutMinTerm = (20000 * netDefine.MS2TICK),
        }

        private TcpClientSocket m_Owner;
        /// <summary>
        /// The initial state is None/Start with start tick 0 and invoker "&lt;N/A&gt;". It stays
        /// that way until the first accepted ModifyStep or Reset.
        /// </summary>
        private CONNECTION_STEP_INFO m_StepInfo = new CONNECTION_STEP_INFO(
              CONNECTION_STEP.CONNSTEP_None
            , CONNECTION_STEP_SUB.CONNSTEPSUB_Start
            , 0
            , (long)CONST.CONST_StepTimeOutMinTerm
            , "<N/A>"
            , 0);

        /// <summary>
        /// The struct is copied while the lock is held, so the caller gets step, sub-step and ticks
        /// as one consistent set. Later changes do not show up in that copy.
        /// </summary>
        public void GetStepInfo(out CONNECTION_STEP_INFO pStepInfo)
        {
            lock (this)
            {
                pStepInfo = m_StepInfo;
            }
        }

        private string m_LastError = "";
        /// <summary>
        /// The error text is only written on rejection and never cleared on success. Read it right
        /// after a call returns false, or it may describe an older failure.
        /// </summary>
        public string GetLastError
        {
            get
            {
                return m_LastError;
            }
        }

        /// <summary>
        /// Start begins at 0 and complete at -1 so the pair compares unequal at first. For example,
        /// after one IncSeqConnectionLoginStart start is 1, and IsSeqConnectionLoginEqual is true
        /// only once SetSeqConnectionLoginComplete copies that 1.
        /// </summary>
        private int m_seqConnectionLoginStart = 0;
        private int m_seqConnectionLoginComplete = -1;
        /// <summary>
        /// This is the DateTime tick at which ModifyStep was last asked to block restarts. It is
        /// set only when pIsSetDoNotRestartTick is true.
        /// </summary>
        private long m_DoNotRestartTick;
        private long m_DoNotRestartTermMS;


        /// <summary>
        /// pDoNotRestartTermMS defaults to 5000. It is compared with elapsed ticks divided by
        /// netDefine.MS2TICK.
        /// </summary>
        public netConnectionMgr(TcpClientSocket pOwner, long pDoNotRestartTermMS = (1000 * 5))
        {
            m_Owner = pOwner;
            m_DoNotRestartTermMS = pDoNotRestartTermMS;
        }


        /// <summary>
        /// Goes back to None/Start with start tick 0 and the minimum term, skipping the source-step
        /// check that ClearStep applies. The null invoker keeps the last recorded one.
        /// </summary>
        public void Reset()
        {
            m_StepInfo.Set(CONNECTION_STEP.CONNSTEP_None, CONNECTION_STEP_SUB.CONNSTEPSUB_Start, 0
                , (long)CONST.CONST_StepTimeOutMinTerm
                , null);
        }

        public bool IsSeqConnectionLoginEqual()
        {
            return m_seqConnectionLoginStart == m_seqConnectionLoginComplete;
        }

        public void IncSeqConnectionLoginStart()
        {
            m_seqConnectionLoginStart++;
        }
        public void SetSeqConnectionLoginComplete()
        {
            m_seqConnectionLoginComplete = m_seqConnectionLoginStart;
        }

        public void ResetSeqConnectionLogin()
        {
            m_seqConnectionLoginStart = 0;
            m_seqConnectionLoginComplete = -1;
        }

        public bool CompareStep(CONNECTION_STEP pStep)
        {
            lock (this)
            {
                return m_StepInfo.m_Step == pStep;
            }
        }

        /// <summary>
        /// Checks that a move from the current step to pStep is allowed. On success it resets the
        /// sub-step to Start and stamps a new start tick, term, invoker and parameter.
        /// </summary>
        public bool ModifyStep(CONNECTION_STEP pStep, string pInvoker, int pParam = 0
            , long pStepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm
            , Action<string> pPrintLog_CallStack = null, bool pIsSetDoNotRestartTick = false
            )
        {
            if (pPrintLog_CallStack != null)
            {
                // The stack trace is written before the lock is taken, between STX and ETX lines
                // that name this method and the invoker.
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : {0} / Invoker : {1} <<<<<<<<<<\r\n", "ModifyStep", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : {0} / Invoker : {1} <<<<<<<<<<\r\n", "ModifyStep", pInvoker));
            }

            lock (this)
            {
                switch (pStep)
                {
                    case CONNECTION_STEP.CONNSTEP_RESTART:
                    case CONNECTION_STEP.CONNSTEP_RELOGIN:
                        // Example: with the default 5000 term, a RESTART asked for 3000 after a
                        // call that set the do-not-restart tick is dropped here. It still returns
                        // true, so the caller cannot tell it was ignored.
                        if ((DateTime.Now.Ticks - m_DoNotRestartTick) / netDefine.MS2TICK <= m_DoNotRestartTermMS)
                        {
                            return true;
                        }
                        break;
                }

                // This runs after the window check, so a RESTART that sets the tick does not block
                // itself. It also runs before validation, so the tick is stamped even if the move
                // is rejected below.
                if (pIsSetDoNotRestartTick)
                {
                    m_DoNotRestartTick = DateTime.Now.Ticks;
                }

                // Re-entering the current step is always refused, including a repeated RESTART,
                // RELOGIN or error step.
                if (m_StepInfo.m_Step == pStep)
                {
                    m_LastError = string.Format("Same Step ??? : {0}", m_StepInfo.m_Step.ToString());
                    return false;
                }


                switch (pStep)
                {
                    case CONNECTION_STEP.CONNSTEP_None:
                        {
                            // Only ClearStep or Reset can put the step back to None.
                            m_LastError = string.Format("Must Call ClearStep()");
                            return false;
                        }
                    // 일반적인 Step 변경
                    case CONNECTION_STEP.CONNSTEP_WORK_Login_Connect:
                        {
                            // Login_Connect starts a cycle either fresh from None or again after
                            // RELOGIN.
                            switch (m_StepInfo.m_Step)
                            {
                                case CONNECTION_STEP.CONNSTEP_None:
                                case CONNECTION_STEP.CONNSTEP_RELOGIN:
                                    break;
                                default:
                                    m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                                    return false;
                            }
                        }
                        break;
                    case CONNECTION_STEP.CONNSTEP_WORK_Login_Hello:
                    case CONNECTION_STEP.CONNSTEP_WORK_Login_Auth:
                    case CONNECTION_STEP.CONNSTEP_WORK_Session_Connect:
                    case CONNECTION_STEP.CONNSTEP_WORK_Session_Hello:
                    case CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello:
                    case CONNECTION_STEP.CONNSTEP_Complete:
                        {
                            // These steps depend on the numeric order of CONNECTION_STEP. Each one
                            // is accepted only when its value is exactly the current step's value
                            // plus one, so skipping or going back fails.
                            if ((int)m_StepInfo.m_Step + 1 != (int)pStep)
                            {
                                m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                                return false;
                            }
                        }
                        break;
                    case CONNECTION_STEP.CONNSTEP_RESTART:
                    // RESTART and RELOGIN are accepted from any other step once they pass the
                    // window check above.
                    case CONNECTION_STEP.CONNSTEP_RELOGIN:
                        {
                        }
                        break;
                    case CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect:
                        {
                            // Unlike the work chain, the DEVACC chain can start only from None,
                            // not from RELOGIN.
                            switch (m_StepInfo.m_Step)
                            {
                                case CONNECTION_STEP.CONNSTEP_None:
                                    break;
                                default:
                                    m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                                    return false;
                            }
                        }
                        break;
                    case CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount:
                        {
                            // CreateAccount is accepted only from the step whose value is one
                            // below it.
                            if ((int)m_StepInfo.m_Step + 1 != (int)pStep)
                            {
                                m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                                return false;
                            }
                        }
                        break;
                    case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                    // The error steps can be entered from any step other than themselves.
                    case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                        {
                        }
                        break;
                    default:
                        {
                            // Any step not listed above is rejected.
                            m_LastError = string.Format("Target Step is invalid : {0}", pStep.ToString());
                            return false;
                        }
                }

                m_StepInfo.m_Step = pStep;
                m_StepInfo.m_StepSub = CONNECTION_STEP_SUB.CONNSTEPSUB_Start;
                m_StepInfo.m_StepStartTick = DateTime.Now.Ticks;
                // Example: a requested term smaller than the minimum is raised to the minimum,
                // while a larger term is kept as given.
                m_StepInfo.m_StepTimeOutTerm = Math.Max(pStepTimeOutTerm, (long)CONST.CONST_StepTimeOutMinTerm);
                m_StepInfo.m_Invoker = pInvoker;
                m_StepInfo.m_Param = pParam;
            }
            return true;
        }




        /// <summary>
        /// Moves only the sub-step, one enum value at a time, and only within the current step. The
        /// start tick is kept, so time-outs still count from when the step began. Term, invoker and
        /// parameter are replaced.
        /// </summary>
        public bool ModifyStepSub(CONNECTION_STEP pStep, CONNECTION_STEP_SUB pStepSub, string pInvoker, int pParam = 0
            , long pStepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm
            , Action<string> pPrintLog_CallStack = null)
        {
            if (pPrintLog_CallStack != null)
            {
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : {0} / Invoker : {1} <<<<<<<<<<\r\n", "ModifyStepSub", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : {0} / Invoker : {1} <<<<<<<<<<\r\n", "ModifyStepSub", pInvoker));
            }


            lock (this)
            {
                //////////////////////////////////////////////////////////////////////////
                if (m_StepInfo.m_Step != pStep)
                {
                    m_LastError = string.Format("Both Step is not Equal : {0} - {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                    return false;
                }

                // The step is already known to match here, so this rejects only a repeat of the
                // current sub-step.
                if (m_StepInfo.m_Step == pStep && m_StepInfo.m_StepSub == pStepSub)
                {
                    m_LastError = string.Format("Same Step ??? : {0} / {1}", m_StepInfo.m_Step.ToString(), m_StepInfo.m_StepSub.ToString());
                    return false;

                }

                // Example: from Start, only the next value after Start is accepted. Any jump or
                // backward move fails.
                if ((int)m_StepInfo.m_StepSub + 1 != (int)pStepSub)
                {
                    m_LastError = string.Format("Can't modify StepSub : {0} → {1}", m_StepInfo.m_StepSub.ToString(), pStepSub.ToString());
                    return false;
                }
                //////////////////////////////////////////////////////////////////////////

                m_StepInfo.m_StepSub = pStepSub;
                m_StepInfo.m_StepTimeOutTerm = Math.Max(pStepTimeOutTerm, (long)CONST.CONST_StepTimeOutMinTerm);
                m_StepInfo.m_Invoker = pInvoker;
                m_StepInfo.m_Param = pParam;
            }
            return true;
        }

        /// <summary>
        /// Begins a connection cycle through ModifyStep's Login_Connect rule, so it fails unless
        /// the step is None or RELOGIN. It never sets the do-not-restart tick.
        /// </summary>
        public bool StartStep(string pInvoker
            , long pStepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm
            , Action<string> pPrintLog_CallStack = null
            )
        {
            return ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Login_Connect, pInvoker, 0, pStepTimeOutTerm, pPrintLog_CallStack);
        }

        /// <summary>
        /// This is the only way from RESTART, RELOGIN or an error step back to None. From a work
        /// step or None it fails, so a running cycle must first move to one of those steps.
        /// </summary>
        public bool ClearStep(string pInvoker, Action<string> pPrintLog_CallStack = null)
        {
            if (pPrintLog_CallStack != null)
            {
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : {0} / Invoker : {1} <<<<<<<<<<\r\n", "ClearStep", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : {0} / Invoker : {1} <<<<<<<<<<\r\n", "ClearStep", pInvoker));
            }

            lock (this)
            {
                switch (m_StepInfo.m_Step)
                {
                    case CONNECTION_STEP.CONNSTEP_RESTART:
                    case CONNECTION_STEP.CONNSTEP_RELOGIN:
                    case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                    case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                        {
                            m_StepInfo.m_Step = CONNECTION_STEP.CONNSTEP_None;
                            m_StepInfo.m_StepSub = CONNECTION_STEP_SUB.CONNSTEPSUB_Start;
                        }
                        break;
                    default:
                        m_LastError = string.Format("Source Step is invalid : {0}", m_StepInfo.m_Step.ToString());
                        return false;
                }

                // The start tick is refreshed so that a time-out check on None counts from the
                // moment of the clear.
                m_StepInfo.m_StepStartTick = DateTime.Now.Ticks;
                m_StepInfo.m_StepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm;
                m_StepInfo.m_Invoker = pInvoker;
                m_StepInfo.m_Param = 0;
            }
            return true;
        }
    }
}
