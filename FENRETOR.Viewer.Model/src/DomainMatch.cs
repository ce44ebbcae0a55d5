using Desaware.MachineLicense20;

/// <summary>
/// Binds the domain editions' licences to the Windows domain rather than to the machine.
/// </summary>
internal static class DomainMatch
{
    internal class DomainSystemMatch : ISystemMatch
    {
    }
}

/// <summary>
/// The domain this machine belongs to, as a value a licence is bound to.
/// </summary>
internal class DomainIdentifier : ISystemIdentifier2
{
}
