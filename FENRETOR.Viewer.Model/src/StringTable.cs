// Hidden string table of the model: each string is a token made from its number alone.
internal static class StringTable
{
    internal static string aal(int id)
    {
        return "S" + id;
    }

    internal static string GetString(int id)
    {
        return "S" + id;
    }
}
