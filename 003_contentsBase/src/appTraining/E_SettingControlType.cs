namespace appTraining
{
    /// <summary>
    /// What a TrainingSettingControl button does. The first four are also the indices into
    /// TrainingListUI.SettingButton, so their order must match the buttons there.
    /// </summary>
    public enum E_SettingControlType
    {
        StartingRest = 0,
        StartingTraining,
        SubRest,
        SubTraining,
        Close,
        Show,
        Save
    }
}
