/*
 * Three levels with implicit values Count 0, Basic 1, Detailed 2.
 */
namespace PalidinMiddleWare.Models
{
    public enum HistoryLevel
    {
        Count,
        Basic,
        Detailed
    }
}
