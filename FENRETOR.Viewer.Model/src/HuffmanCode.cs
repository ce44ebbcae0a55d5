/// <summary>
/// Code holds the code length until codes are assigned.
/// </summary>
internal struct HuffmanCode
{
	public int Length;
	public int Code;
}
