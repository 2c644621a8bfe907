namespace appTraining
{
    /// <summary>
    /// A slot of the training join list: a player already joined, or the empty slot that adds one.
    /// </summary>
    public enum E_JoinItemType
    {
        Player = 0,
        ADD
    }
}
