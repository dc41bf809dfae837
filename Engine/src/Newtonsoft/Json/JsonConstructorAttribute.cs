using System;
using System.Diagnostics.CodeAnalysis;

namespace Newtonsoft.Json
{
    /// <summary>
    /// Instructs the <see cref="JsonSerializer"/> to use the specified constructor when creating the object.
    /// </summary>
    [SuppressMessage("Microsoft.Globalization", "CA1019:DefineAccessorsForAttributeArguments", Justification = "Attribute with no parameters.")]
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false)]
    sealed class JsonConstructorAttribute : Attribute
    {
    }
}
