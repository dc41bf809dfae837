/*
 * Pairs a property name with an untyped value, set either through the constructor or through the
 * properties afterwards.
 */
namespace Engine.SDK.Args
{
public class PropertyChangeEventArgs
{
    public string Property { get; set; }
    public object Value { get; set; }

    public PropertyChangeEventArgs()
    {

    }

    public PropertyChangeEventArgs(string property, object value)
    {
        Property = property;
        Value = value;
    }
}
}
