namespace appTraining
{
    /// <summary>
    /// Pages of the training screen. The value is the index into TrainingUI.m_arrPageRoot: List is 0,
    /// CoachSkill is 1 and Result is 2.
    /// </summary>
    public enum E_TrainingPage
    {
        List = 0,
        CoachSkill,
        Result
    }
}
