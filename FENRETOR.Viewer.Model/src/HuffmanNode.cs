/// <summary>
/// Interior nodes branch on one bit: 1 goes Right, 0 goes Left.
/// </summary>
internal sealed class HuffmanNode
{
	internal bool IsLeaf;
	internal ushort Value;
	internal HuffmanNode Left;
	internal HuffmanNode Right;
}
