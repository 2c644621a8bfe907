/*
 * Holds one connection step and its sub-step, with the DateTime tick the step started at, its
 * time-out term, the invoker that set it and an int parameter. It also tells whether that step has
 * run past its limit.
 */
using System;

namespace netCommon
{
    public struct CONNECTION_STEP_INFO
    {
        public CONNECTION_STEP m_Step;
        public CONNECTION_STEP_SUB m_StepSub;
        public long m_StepStartTick;
        public long m_StepTimeOutTerm;
        public string m_Invoker;
        public int m_Param;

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
            // A null invoker keeps the one already stored, so Reset can clear the step and still
            // record who set it last.
            m_Invoker = pInvoker == null ? m_Invoker : pInvoker;
            m_Param = pParam;
        }


        public bool IsTimeOut()
        {
            if ((DateTime.Now.Ticks - m_StepStartTick) > m_StepTimeOutTerm)
            {
                return true;
            }
            return false;
        }
        public bool IsTimeOut(long pElapsedTickMS)
        {
            // Unlike the overload above, elapsed ticks are divided by netDefine.MS2TICK before the
            // comparison, so the argument is given in those scaled units and not in raw ticks.
            if ((DateTime.Now.Ticks - m_StepStartTick) / netDefine.MS2TICK > pElapsedTickMS)
            {
                return true;
            }
            return false;
        }
    }

}
