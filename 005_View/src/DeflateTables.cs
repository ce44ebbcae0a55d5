using System;

/// <summary>
/// Tables of the deflate format and the canonical Huffman codes built from code lengths, used by
/// DeflateDecoder.
/// </summary>
internal static class DeflateTables
{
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
    /// The fixed codes: literals 0-143 have 8 bits, 144-255 9 bits, 256-279 7 bits, 280-287 8
    /// bits; the 30 distance codes have 5 bits.
    /// </summary>
    internal static readonly HuffmanTrees FixedTrees = CreateFixedTrees();

    /// <summary>
    /// Base length and extra bit count of a length symbol (257 to 285).
    /// </summary>
    internal static void GetLength(int symbol, out int baseLength, out int extraBits)
    {
        baseLength = LengthBase[symbol - 257];
        extraBits = LengthExtraBits[symbol - 257];
    }

    internal static HuffmanTrees CreateTrees(CodeEntry[] literalCodes, CodeEntry[] distanceCodes)
    {
        HuffmanTrees trees = new HuffmanTrees();
        trees.literalTree = CreateTree(literalCodes);
        trees.distanceTree = CreateTree(distanceCodes);
        return trees;
    }

    internal static CodeEntry[] CreateCodes(int[] lengths)
    {
        CodeEntry[] codes = new CodeEntry[lengths.Length];
        for (int i = 0; i < lengths.Length; i++)
            codes[i].length = lengths[i];
        AssignCodes(codes);
        return codes;
    }

    /// <summary>
    /// Gives each used symbol its canonical code: shorter codes first, equal lengths in symbol
    /// order. A length of 0 means the symbol is not used.
    /// </summary>
    internal static void AssignCodes(CodeEntry[] codes)
    {
        int maxLength = 0;
        foreach (CodeEntry code in codes)
            maxLength = Math.Max(maxLength, code.length);
        int[] countPerLength = new int[maxLength + 1];
        foreach (CodeEntry code in codes)
            if (code.length > 0)
                countPerLength[code.length]++;
        int[] nextCode = new int[maxLength + 2];
        int value = 0;
        for (int bits = 1; bits <= maxLength; bits++)
        {
            value = (value + countPerLength[bits - 1]) << 1;
            nextCode[bits] = value;
        }
        for (int i = 0; i < codes.Length; i++)
            if (codes[i].length > 0)
                codes[i].bits = nextCode[codes[i].length]++;
    }

    /// <summary>
    /// Builds the decoding tree; a code is read from its highest bit, 1 going right.
    /// </summary>
    internal static HuffmanNode CreateTree(CodeEntry[] codes)
    {
        HuffmanNode root = new HuffmanNode();
        for (int symbol = 0; symbol < codes.Length; symbol++)
        {
            int length = codes[symbol].length;
            if (length == 0)
                continue;
            HuffmanNode node = root;
            for (int bit = length - 1; bit >= 0; bit--)
            {
                if (((codes[symbol].bits >> bit) & 1) != 0)
                    node = node.right ?? (node.right = new HuffmanNode());
                else
                    node = node.left ?? (node.left = new HuffmanNode());
            }
            node.isLeaf = true;
            node.symbol = (ushort)symbol;
        }
        return root;
    }

    private static HuffmanTrees CreateFixedTrees()
    {
        int[] literalLengths = new int[288];
        for (int i = 0; i < 288; i++)
            literalLengths[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
        int[] distanceLengths = new int[30];
        for (int i = 0; i < 30; i++)
            distanceLengths[i] = 5;
        return CreateTrees(CreateCodes(literalLengths), CreateCodes(distanceLengths));
    }
}
