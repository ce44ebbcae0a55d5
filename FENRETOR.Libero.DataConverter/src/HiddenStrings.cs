// Stand-ins for the hidden-string lookups: each returns a token made from the number alone, never the hidden text.
internal static class n
{
    public static string agy(int id) { return "S" + id; }
}

internal static class SecretNamespace
{
    public static string agy(int id) { return n.agy(id); }
}

internal static class OutCulture
{
    public static string GetString(int id) { return n.agy(id); }
}

namespace FENRETOR
{
    internal static class n
    {
        public static string agy(int id) { return global::n.agy(id); }
    }
}
