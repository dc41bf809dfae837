using System;

namespace PalidinMiddleWare.Models
{
    /// <summary>
    /// Enum to generate settings to add new documents
    /// </summary>
    [Flags]
    public enum EnumSettingsFilters
    {
        /// <summary>
        /// None of preferences are selected
        /// </summary>
        None = 0,
        /// <summary>
        /// No filter chosen yet: the same value as None (zero reads back as "All")
        /// </summary>
        NullStatus = None,
        /// <summary>
        /// The document is Unclassified
        /// </summary>
        UnClassified = 1,
        /// <summary>
        /// The document is Generic
        /// </summary>
        Generic = 2,
        /// <summary>
        /// The document has a failed result
        /// </summary>
        FailedResult = 4,
        /// <summary>
        /// The document has a Attention result
        /// </summary>
        AttentionResult = 8,
        /// <summary>
        /// The document has a Pass result
        /// </summary>
        PassResult = 16
    }
}
