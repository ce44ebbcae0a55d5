// Hidden string table of the report builders: each string is a token made from its number alone.
internal static class Bootstrap
{
    internal static string GetCachedString(int id)
    {
        return "S" + id;
    }
}
