/*
 * Authentication outcomes with fixed integer codes: Unknown is -1, the rest run 0 to 4.
 */
namespace DaldaLor.Code.DocEngines
{
    public enum PalidinAuthResult
    {
        Unknown = -1,
        Passed = 0,
        Failed = 1,
        Skipped = 2,
        Caution = 3,
        Attention = 4
    }
}
