internal sealed class HuffmanTree
{
	/// <summary>
	/// Roots for decoding literal or length symbols and distance symbols.
	/// </summary>
	internal HuffmanNode LiteralRoot;
	internal HuffmanNode DistanceRoot;
}
