/*
 * Declares the nullable flow-analysis attributes that the C# compiler recognizes by name in this
 * namespace. They change only compile-time warnings and have no runtime behavior beyond storing
 * their constructor arguments.
 */
using System;

namespace System.Diagnostics.CodeAnalysis
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = true)]
    sealed class NotNullAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    sealed class NotNullWhenAttribute : Attribute
    {
        /// <summary>
        /// ReturnValue is the method result for which the marked parameter is known to be non-null.
        /// </summary>
        public NotNullWhenAttribute(bool returnValue) =>
            ReturnValue = returnValue;
        public bool ReturnValue { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue,
        Inherited = false)]
    sealed class MaybeNullAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
        Inherited = false)]
    sealed class AllowNullAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    class DoesNotReturnIfAttribute : Attribute
    {
        /// <summary>
        /// ParameterValue is the argument value for which the method is treated as not returning.
        /// </summary>
        public DoesNotReturnIfAttribute(bool parameterValue) =>
            ParameterValue = parameterValue;
        public bool ParameterValue { get; }
    }
}
