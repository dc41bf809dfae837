/*
 * Holds a method name and one untyped parameter value, both null until set.
 */
namespace ELDAVAN
{
internal class JsonInvoke
{
    public string Method { get; set; }
    public object Parameter { get; set; }

    public JsonInvoke()
    {

    }
}
}
