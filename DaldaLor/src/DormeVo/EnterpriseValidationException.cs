using System;

namespace DormeVo
{
   /// <summary>
   /// Provides exceptions for Enterprise rules enforcement.
   /// </summary>
   public class EnterpriseValidationException : ApplicationException
   {
        public EnterpriseValidationException(string message) : base(message) { }
        public EnterpriseValidationException(string message, Exception innerException)
                : base(message, innerException) { }
    }

    /// <summary>
    /// Provides exceptions for Enterprise rules preventing field, not model, access.
    /// </summary>
    public class EnterpriseValidationAccessException : EnterpriseValidationException
    {
        /// <summary>
        /// A handler for EnterpriseValidationException also catches this type, so catch this one
        /// first when field access failures need separate handling.
        /// </summary>
        public EnterpriseValidationAccessException(string message) : base(message) { }
        public EnterpriseValidationAccessException(string message, Exception innerException)
                : base(message, innerException) { }
    }
}
