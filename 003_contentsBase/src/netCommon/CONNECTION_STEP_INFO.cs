/*
 * Value type holding the current connection step, its sub-step, the start time and time-out term
 * in DateTime ticks, the caller that set it, and an int parameter. IsTimeOut checks elapsed time
 * against either the stored term or a millisecond limit.
 */
using System;


namespace netCommon
{
    /// <summary>
    /// Being a struct, each copy is independent. Snapshots taken by netConnectionMgr.GetStepInfo do
    /// not follow later changes.
    /// </summary>
    public struct CONNECTION_STEP_INFO
    {
        public CONNECTION_STEP m_Step;
        public CONNECTION_STEP_SUB m_StepSub;
        public long m_StepStartTick;
        public long m_StepTimeOutTerm;  // Application.Eplayed 와 비교할 때는 TimeSpan이 ticks 단위임을 기억하자
        public string m_Invoker;
        public int m_Param;


        #region Method(+3)

        public CONNECTION_STEP_INFO(CONNECTION_STEP pStep, CONNECTION_STEP_SUB pStepSub, long pStepStartTick, long pStepTimeOutTerm, string pInvoker, int pParam = 0)
        {
            m_Step = pStep;
            m_StepSub = pStepSub;
            m_StepStartTick = pStepStartTick;
            m_StepTimeOutTerm = pStepTimeOutTerm;
            m_Invoker = pInvoker;
            m_Param = pParam;
        }

        public void Set(CONNECTION_STEP pStep, CONNECTION_STEP_SUB pStepSub, long pStepStartTick, long pStepTimeOutTerm, string pInvoker, int pParam = 0)
        {
            m_Step = pStep;
            m_StepSub = pStepSub;
            m_StepStartTick = pStepStartTick;
            m_StepTimeOutTerm = pStepTimeOutTerm;
            // A null invoker keeps the previous value, so netConnectionMgr.Reset does not erase
            // it.
            m_Invoker = pInvoker == null ? m_Invoker : pInvoker;      // null로 셋팅할 필요는 없을거 같으니~
            m_Param = pParam;
        }

        public bool IsTimeOut()
        {
            // Both values are 100 ns ticks. With a term of 200,000,000, this is true once more
            // than 20 s have passed since the start.
            if (DateTime.Now.Ticks - m_StepStartTick > m_StepTimeOutTerm) return true;

            return false;
        }

        public bool IsTimeOut(long pElapsedTickMS)
        {
            // pElapsedTickMS 기준으로 계산
            if ((DateTime.Now.Ticks - m_StepStartTick) / TimeSpan.TicksPerMillisecond > pElapsedTickMS) return true;

            return false;
        }

        #endregion
    }
}
