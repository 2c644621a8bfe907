/*
 * Drives a client's connection and login step machine. ModifyStep moves between main steps
 * following allowed transitions. ModifyStepSub advances the sub-step one position within the
 * current step. ClearStep returns from restart, relogin or error steps to None. Step changes and
 * reads hold lock(this), and a refused change stores its reason in m_LastError. A separate pair of
 * counters tells whether the latest login attempt has completed.
 */
using System;
using System.Collections.Generic;
using utilCommon;


namespace netCommon
{
    public class netConnectionMgr
    {
        // Member Variable
        private TcpClientSocket m_Owner;

        /// <summary>
        /// Starts at 0 while complete starts at -1, so the two differ until
        /// SetSeqConnectionLoginComplete runs. For example, Inc gives 1 and Complete gives 1, so
        /// they are equal; Inc again gives 2, so they differ.
        /// </summary>
        private int m_seqConnectionLoginStart;
        private int m_seqConnectionLoginComplete = -1;
        /// <summary>
        /// Initially 0, so the first restart or relogin request is never suppressed.
        /// </summary>
        private long m_DoNotRestartTick;
        /// <summary>
        /// Suppression window in milliseconds, 5000 by default.
        /// </summary>
        private long m_DoNotRestartTermMS;

        /// <summary>
        /// Starts at None / Start with the minimum 20 s term.
        /// </summary>
        private CONNECTION_STEP_INFO m_StepInfo = new CONNECTION_STEP_INFO(CONNECTION_STEP.CONNSTEP_None, CONNECTION_STEP_SUB.CONNSTEPSUB_Start, 0L, (long)CONST.CONST_StepTimeOutMinTerm, "<N/A>", 0);
        private string m_LastError = string.Empty;



        public netConnectionMgr(TcpClientSocket pOwner, long pDoNotRestartTermMS = 5000)
        {
            this.m_Owner = pOwner;
            this.m_DoNotRestartTermMS = pDoNotRestartTermMS;
        }

        /// <summary>
        /// Copies the struct under the lock, so the caller gets a consistent snapshot.
        /// </summary>
        public void GetStepInfo(out CONNECTION_STEP_INFO pStepInfo)
        {
            lock (this)
            {
                pStepInfo = m_StepInfo;
            }
        }




        // Method(**)

        public string GetLastError { get { return m_LastError; } }

        /// <summary>
        /// Goes to None from any step, unlike ClearStep. Passing a null invoker keeps the last
        /// invoker.
        /// </summary>
        public void Reset()
        {
            m_StepInfo.Set(CONNECTION_STEP.CONNSTEP_None, CONNECTION_STEP_SUB.CONNSTEPSUB_Start, 0L, (long)CONST.CONST_StepTimeOutMinTerm, null);
        }

        public bool IsSeqConnectionLoginEqual()
        {
            return m_seqConnectionLoginStart == m_seqConnectionLoginComplete ? true : false;
        }

        public void IncSeqConnectionLoginStart()
        {
            ++m_seqConnectionLoginStart;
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
            bool result = false;

            lock (this)
            {
                result = m_StepInfo.m_Step == pStep ? true : false;
            }

            return result;
        }

        /// <summary>
        /// Validates and applies a main-step change. On success it resets the sub-step to Start,
        /// restarts the step timer, and stores the term, raised to the minimum if needed. On
        /// refusal it sets m_LastError and returns false. When a callback is given, the call stack
        /// is logged first.
        /// </summary>
        public bool ModifyStep(CONNECTION_STEP pStep, string pInvoker, int pParam = 0, long pStepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm
            , Action<string> pPrintLog_CallStack = null
            , bool pIsSetDoNotRestartTick = false)
        {
            if (pPrintLog_CallStack != null)
            {
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : ModifyStep / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : ModifyStep / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
            }

            lock (this)
            {
                switch (pStep)
                {
                    // A restart or relogin inside the window is reported as success without
                    // changing anything. For example, with the tick set at t and a 5000 ms term, a
                    // request at t+3000 ms is ignored.
                    case CONNECTION_STEP.CONNSTEP_RESTART:
                    case CONNECTION_STEP.CONNSTEP_RELOGIN:
                        DateTime dtNow = DateTime.Now;
                        if ((dtNow.Ticks - m_DoNotRestartTick) / TimeSpan.TicksPerMillisecond <= m_DoNotRestartTermMS)
                            return true;  // 상위 성공 처리
                        break;

                    default:
                        break;
                }

                // The tick is stored before the transition checks, so it is updated even if the
                // change is then refused.
                if (pIsSetDoNotRestartTick)
                    m_DoNotRestartTick = DateTime.Now.Ticks;  // STEP이 변경되는 시점이 아니라 TCP작업이 성공한 시점부터 5000ms정도 --> RestartConnect중계 방지

                if (m_StepInfo.m_Step == pStep)
                {
                    m_LastError = string.Format("Same Step ??? : {0}", m_StepInfo.m_Step.ToString());
                    return false;
                }

                switch (pStep)
                {
                    // None can only be reached through ClearStep or Reset.
                    case CONNECTION_STEP.CONNSTEP_None:
                        m_LastError = "Must Call ClearStep()";
                        return false;

                    // A normal login can start only from None or after a relogin.
                    case CONNECTION_STEP.CONNSTEP_WORK_Login_Connect:
                        if (m_StepInfo.m_Step != CONNECTION_STEP.CONNSTEP_None
                            && m_StepInfo.m_Step != CONNECTION_STEP.CONNSTEP_RELOGIN)
                        {
                            m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                            return false;
                        }
                        break;

                    case CONNECTION_STEP.CONNSTEP_WORK_Login_Hello:
                    case CONNECTION_STEP.CONNSTEP_WORK_Login_Auth:
                    case CONNECTION_STEP.CONNSTEP_WORK_Session_Connect:
                    case CONNECTION_STEP.CONNSTEP_WORK_Session_Hello:
                    case CONNECTION_STEP.CONNSTEP_WORK_Lobby_Hello:
                    case CONNECTION_STEP.CONNSTEP_Complete:
                        // These steps may only follow the step declared just before them, so their
                        // enum order defines the login sequence.
                        if ((int)m_StepInfo.m_Step + 1 != (int)pStep)
                        {
                            m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                            return false;
                        }
                        break;

                    // Recovery and error steps may be entered from any step other than themselves.
                    case CONNECTION_STEP.CONNSTEP_RESTART:
                    case CONNECTION_STEP.CONNSTEP_RELOGIN:
                    case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                    case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                        break;

                    // This login path starts only from None.
                    case CONNECTION_STEP.CONNSTEP_DEVACC_Login_Connect:
                        if (m_StepInfo.m_Step != CONNECTION_STEP.CONNSTEP_None)
                        {
                            m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                            return false;
                        }
                        break;

                    case CONNECTION_STEP.CONNSTEP_DEVACC_Login_CreateAccount:
                        if ((int)m_StepInfo.m_Step + 1 != (int)pStep)
                        {
                            m_LastError = string.Format("Can't modify Step : {0} → {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                            return false;
                        }
                        break;

                    default:
                        m_LastError = string.Format("Target Step is invalid : {0}", pStep.ToString());
                        return false;
                }

                m_StepInfo.m_Step = pStep;
                m_StepInfo.m_StepSub = CONNECTION_STEP_SUB.CONNSTEPSUB_Start;
                m_StepInfo.m_StepStartTick = DateTime.Now.Ticks;
                // For example, a requested 50,000,000 ticks (5 s) is raised to 200,000,000.
                m_StepInfo.m_StepTimeOutTerm = Math.Max(pStepTimeOutTerm, (long)CONST.CONST_StepTimeOutMinTerm);  // 최소 20s 보장
                m_StepInfo.m_Invoker = pInvoker;
                m_StepInfo.m_Param = pParam;
            }

            return true;  // 성공
        }

        /// <summary>
        /// The caller must name the current main step. The sub-step may only move to the next enum
        /// value. The start tick is kept, so the new term is measured from when the main step
        /// began.
        /// </summary>
        public bool ModifyStepSub(CONNECTION_STEP pStep, CONNECTION_STEP_SUB pStepSub, string pInvoker, int pParam = 0, long pStepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm
            , Action<string> pPrintLog_CallStack = null)
        {
            if (pPrintLog_CallStack != null)
            {
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : ModifyStepSub / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : ModifyStepSub / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
            }

            lock (this)
            {
                if (m_StepInfo.m_Step != pStep)
                {
                    m_LastError = string.Format("Both Step is not Equal : {0} - {1}", m_StepInfo.m_Step.ToString(), pStep.ToString());
                    return false;
                }
                if (m_StepInfo.m_Step == pStep && m_StepInfo.m_StepSub == pStepSub)
                {
                    m_LastError = string.Format("Same Step ??? : {0} / {1}", m_StepInfo.m_Step.ToString(), m_StepInfo.m_StepSub.ToString());
                    return false;
                }

                if ((int)m_StepInfo.m_StepSub + 1 != (int)pStepSub)
                {
                    m_LastError = string.Format("Can't modify StepSub : {0} → {1}", m_StepInfo.m_StepSub.ToString(), pStepSub.ToString());
                    return false;
                }
                m_StepInfo.m_StepSub = pStepSub;
                m_StepInfo.m_StepTimeOutTerm = Math.Max(pStepTimeOutTerm, (long)CONST.CONST_StepTimeOutMinTerm);  // 최소 20s 보장
                m_StepInfo.m_Invoker = pInvoker;
                m_StepInfo.m_Param = pParam;
            }

            return true;  // 성공
        }

        /// <summary>
        /// Starts a normal login. It never marks the restart-suppression tick.
        /// </summary>
        public bool StartStep(string pInvoker, long pStepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm
            , Action<string> pPrintLog_CallStack = null)
        {
            return this.ModifyStep(CONNECTION_STEP.CONNSTEP_WORK_Login_Connect, pInvoker, 0, pStepTimeOutTerm, pPrintLog_CallStack);
        }

        /// <summary>
        /// Only leaves restart, relogin or error steps. From any other step it fails and leaves the
        /// state unchanged.
        /// </summary>
        public bool ClearStep(string pInvoker, Action<string> pPrintLog_CallStack = null)
        {
            if (pPrintLog_CallStack != null)
            {
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - STX : ClearStep / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
                utilStackTrace.Trace(pPrintLog_CallStack);
                pPrintLog_CallStack(string.Format(">>>>>>>>>> Trace Stack - ETX : ClearStep / Invoker : {0} <<<<<<<<<<\r\n", pInvoker));
            }

            lock (this)
            {
                switch (m_StepInfo.m_Step)
                {
                    case CONNECTION_STEP.CONNSTEP_RESTART:
                    case CONNECTION_STEP.CONNSTEP_RELOGIN:
                    case CONNECTION_STEP.CONNSTEP_ERROR_FATAL:
                    case CONNECTION_STEP.CONNSTEP_ERROR_COMMON:
                        m_StepInfo.m_Step = CONNECTION_STEP.CONNSTEP_None;
                        m_StepInfo.m_StepSub = CONNECTION_STEP_SUB.CONNSTEPSUB_Start;
                        break;

                    default:
                        m_LastError = string.Format("Source Step is invalid : {0}", m_StepInfo.m_Step.ToString());
                        return false;
                }
                m_StepInfo.m_StepStartTick = DateTime.Now.Ticks;
                m_StepInfo.m_StepTimeOutTerm = (long)CONST.CONST_StepTimeOutMinTerm;  // 지금은 0으로 해도 괜찮지만서도~
                m_StepInfo.m_Invoker = pInvoker;
                m_StepInfo.m_Param = 0;
            }

            return true;  // 성공

        }




        // Enum Inner

        public enum CONST
        {
            /// <summary>
            /// 20 s × 1000 ms × 10,000 ticks per ms = 200,000,000, which fits in the enum's int
            /// range.
            /// </summary>
            CONST_StepTimeOutMinTerm = 20 * 1000 * 10000,  // ticks 단위 - 20s
        }
    }
}
