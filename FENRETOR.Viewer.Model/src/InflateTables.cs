/// <summary>
/// Tables and canonical Huffman code construction of the deflate format, used by InflateHelper.
/// </summary>
internal static class InflateTables
{
	/// <summary>
	/// Order in which the code lengths of the code length alphabet are stored.
	/// </summary>
	internal static readonly int[] CodeLengthOrder = { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

	internal static readonly int[] DistanceBase =
	{
		1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769,
		1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
	};

	internal static readonly int[] DistanceExtraBits =
	{
		0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8,
		9, 9, 10, 10, 11, 11, 12, 12, 13, 13
	};

	private static readonly int[] LengthBase =
	{
		3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59,
		67, 83, 99, 115, 131, 163, 195, 227, 258
	};

	private static readonly int[] LengthExtraBits =
	{
		0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3,
		4, 4, 4, 4, 5, 5, 5, 5, 0
	};

	/// <summary>
	/// The fixed literal/length and distance codes.
	/// </summary>
	internal static readonly HuffmanTree FixedTree = CreateFixedTree();

	/// <summary>
	/// Base length and extra bit count of a length symbol (257 to 285).
	/// </summary>
	internal static void GetLengthBase(int symbol, out int baseLength, out int extraBits)
	{
		baseLength = LengthBase[symbol - 257];
		extraBits = LengthExtraBits[symbol - 257];
	}

	/// <summary>
	/// Makes canonical codes from code lengths; a length of 0 means the symbol is not used.
	/// </summary>
	internal static HuffmanCode[] CreateCodes(int[] lengths)
	{
		HuffmanCode[] codes = new HuffmanCode[lengths.Length];
		for (int i = 0; i < lengths.Length; i++)
			codes[i].Code = lengths[i];
		AssignCodes(codes);
		return codes;
	}

	/// <summary>
	/// Moves the code length held in Code to Length and assigns the canonical code of each symbol.
	/// </summary>
	internal static void AssignCodes(HuffmanCode[] codes)
	{
		int[] lengthCount = new int[16];
		for (int i = 0; i < codes.Length; i++)
		{
			codes[i].Length = codes[i].Code;
			codes[i].Code = 0;
			lengthCount[codes[i].Length]++;
		}
		lengthCount[0] = 0;

		int[] nextCode = new int[16];
		int code = 0;
		for (int bits = 1; bits < 16; bits++)
		{
			code = (code + lengthCount[bits - 1]) << 1;
			nextCode[bits] = code;
		}

		for (int i = 0; i < codes.Length; i++)
		{
			if (codes[i].Length != 0)
				codes[i].Code = nextCode[codes[i].Length]++;
		}
	}

	/// <summary>
	/// Builds the decoding tree; codes are read most significant bit first, 1 going Right.
	/// </summary>
	internal static HuffmanNode BuildNode(HuffmanCode[] codes)
	{
		HuffmanNode root = new HuffmanNode();
		for (int symbol = 0; symbol < codes.Length; symbol++)
		{
			if (codes[symbol].Length == 0)
				continue;
			HuffmanNode node = root;
			for (int bit = codes[symbol].Length - 1; bit >= 0; bit--)
			{
				if (((codes[symbol].Code >> bit) & 1) != 0)
					node = node.Right ?? (node.Right = new HuffmanNode());
				else
					node = node.Left ?? (node.Left = new HuffmanNode());
			}
			node.IsLeaf = true;
			node.Value = (ushort)symbol;
		}
		return root;
	}

	internal static HuffmanTree BuildTree(HuffmanCode[] literalCodes, HuffmanCode[] distanceCodes)
	{
		HuffmanTree tree = new HuffmanTree();
		tree.LiteralRoot = BuildNode(literalCodes);
		tree.DistanceRoot = BuildNode(distanceCodes);
		return tree;
	}

	private static HuffmanTree CreateFixedTree()
	{
		int[] literalLengths = new int[288];
		for (int i = 0; i < 288; i++)
			literalLengths[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
		int[] distanceLengths = new int[30];
		for (int i = 0; i < 30; i++)
			distanceLengths[i] = 5;
		return BuildTree(CreateCodes(literalLengths), CreateCodes(distanceLengths));
	}
}
