/// <summary>
/// Holds one static read-only string, computed once when the type initializes.
/// </summary>
internal class InternalStrings
{
    public InternalStrings()
    {
    }

    public static readonly string Value = n.agy(16639);
}
