namespace DaldaLor.Code.Enums
{
    /// <summary>
    /// How much of a scan the transaction history keeps. Count, Basic and Detailed are the numbers
    /// the settings file stores (0, 1, 2); None keeps nothing.
    /// </summary>
    public enum HistoryLevel
    {
        None = -1,
        Count = 0,
        Basic = 1,
        Detailed = 2
    }
}
