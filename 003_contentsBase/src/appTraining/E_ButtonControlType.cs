namespace appTraining
{
    /// <summary>
    /// What a TrainingButtonControl or TrainingResultButton does when clicked: the page buttons go
    /// to the training list, the coach skill page or the main lobby; the result buttons change the
    /// animation speed or skip it.
    /// </summary>
    public enum E_ButtonControlType
    {
        TrainingList = 0,
        CoachSkill,
        MainRobby,
        AniSpeed,
        Skip
    }
}
