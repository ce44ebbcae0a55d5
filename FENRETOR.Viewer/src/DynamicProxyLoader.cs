/// <summary>
/// Hidden string table of the viewer: each string is a token made from its number alone.
/// </summary>
internal static class DynamicProxyLoader
{
    internal static string LookupString(int id)
    {
        return "S" + id;
    }
}
