using System;
using System.Collections.Generic;

/// <summary>
/// Growable int list used by DeflateEncoder's token list (the same list as IntList of the viewer).
/// </summary>
internal class IntList
{
    private int[] items = new int[16];
    private int count;

    public int Count
    {
        get { return count; }
    }

    public int this[int index]
    {
        get { return items[index]; }
    }

    public int Add(int value)
    {
        if (count == items.Length)
            Array.Resize(ref items, count * 2);
        items[count] = value;
        return count++;
    }
}

/// <summary>
/// Tables and code construction of the deflate format for DeflateEncoder: fixed codes, code-length
/// order, code lengths from frequencies, canonical codes, bit costs, run-length coding of code
/// lengths and the length and distance symbols.
/// </summary>
internal static class DeflateTables
{
    private static readonly int[] LengthBase = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };
    private static readonly int[] LengthExtra = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0 };
    private static readonly int[] DistanceBase = { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };
    private static readonly int[] DistanceExtra = { 0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13 };

    internal static readonly int[] CodeLengthOrder = { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

    private static readonly int[] FixedLiteralLengths = CreateFixedLiteralLengths();
    private static readonly int[] FixedDistanceLengths = { 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5 };

    internal static readonly HuffmanCode[] FixedLiteralCodes = CreateCodes(FixedLiteralLengths);
    internal static readonly HuffmanCode[] FixedDistanceCodes = CreateCodes(FixedDistanceLengths);

    private static int[] CreateFixedLiteralLengths()
    {
        int[] lengths = new int[288];
        for (int i = 0; i < lengths.Length; i++)
            lengths[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
        return lengths;
    }

    /// <summary>Code lengths of at most 15 bits.</summary>
    internal static int[] CreateCodeLengths(int[] frequencies)
    {
        return CreateCodeLengths(frequencies, 15);
    }

    /// <summary>
    /// Huffman code lengths of at most maxBits. When the tree is too deep the frequencies are
    /// halved (used symbols keep at least 1) and the tree is built again.
    /// </summary>
    internal static int[] CreateCodeLengths(int[] frequencies, int maxBits)
    {
        int[] weights = (int[])frequencies.Clone();
        while (true)
        {
            int[] lengths = BuildLengths(weights);
            int longest = 0;
            foreach (int length in lengths)
                longest = Math.Max(longest, length);
            if (longest <= maxBits)
                return lengths;
            for (int i = 0; i < weights.Length; i++)
            {
                if (weights[i] > 0)
                    weights[i] = Math.Max(1, weights[i] / 2);
            }
        }
    }

    private static int[] BuildLengths(int[] frequencies)
    {
        int[] lengths = new int[frequencies.Length];
        // Each entry: weight, then the symbols below it.
        List<KeyValuePair<long, List<int>>> nodes = new List<KeyValuePair<long, List<int>>>();
        for (int i = 0; i < frequencies.Length; i++)
        {
            if (frequencies[i] > 0)
                nodes.Add(new KeyValuePair<long, List<int>>(frequencies[i], new List<int> { i }));
        }
        if (nodes.Count == 1)
            lengths[nodes[0].Value[0]] = 1;
        while (nodes.Count > 1)
        {
            nodes.Sort((a, b) => a.Key.CompareTo(b.Key));
            KeyValuePair<long, List<int>> first = nodes[0], second = nodes[1];
            nodes.RemoveRange(0, 2);
            List<int> symbols = new List<int>(first.Value);
            symbols.AddRange(second.Value);
            foreach (int symbol in symbols)
                lengths[symbol]++;
            nodes.Add(new KeyValuePair<long, List<int>>(first.Key + second.Key, symbols));
        }
        return lengths;
    }

    /// <summary>Canonical codes for the given code lengths; a length of 0 gives no code.</summary>
    internal static HuffmanCode[] CreateCodes(int[] lengths)
    {
        int[] lengthCount = new int[16];
        foreach (int length in lengths)
            lengthCount[length]++;
        lengthCount[0] = 0;
        int[] nextCode = new int[16];
        int code = 0;
        for (int bits = 1; bits < 16; bits++)
        {
            code = (code + lengthCount[bits - 1]) << 1;
            nextCode[bits] = code;
        }
        HuffmanCode[] codes = new HuffmanCode[lengths.Length];
        for (int i = 0; i < lengths.Length; i++)
        {
            codes[i].Length = lengths[i];
            if (lengths[i] != 0)
                codes[i].Code = nextCode[lengths[i]]++;
        }
        return codes;
    }

    /// <summary>Bits needed: the sum of code length times frequency.</summary>
    internal static int BitCost(int[] lengths, int[] frequencies)
    {
        int bits = 0;
        for (int i = 0; i < Math.Min(lengths.Length, frequencies.Length); i++)
            bits += lengths[i] * frequencies[i];
        return bits;
    }

    /// <summary>Bits needed with the fixed codes for the given literal and distance frequencies.</summary>
    internal static int FixedBitCost(int[] literalFrequencies, int[] distanceFrequencies)
    {
        return BitCost(FixedLiteralLengths, literalFrequencies) + BitCost(FixedDistanceLengths, distanceFrequencies);
    }

    /// <summary>
    /// Run-length codes count code lengths from start: 16 repeats the previous length 3-6 times,
    /// 17 gives 3-10 zeros, 18 gives 11-138 zeros; each of them is followed by its operand.
    /// </summary>
    internal static int[] EncodeCodeLengths(int[] lengths, int start, int count)
    {
        List<int> encoded = new List<int>();
        int end = start + count;
        for (int i = start; i < end;)
        {
            int length = lengths[i];
            int run = 1;
            while (i + run < end && lengths[i + run] == length)
                run++;
            if (length == 0 && run >= 3)
            {
                run = Math.Min(run, 138);
                if (run <= 10) { encoded.Add(17); encoded.Add(run - 3); }
                else { encoded.Add(18); encoded.Add(run - 11); }
                i += run;
            }
            else if (length != 0 && run >= 4)
            {
                encoded.Add(length);
                int repeat = Math.Min(run - 1, 6);
                encoded.Add(16);
                encoded.Add(repeat - 3);
                i += repeat + 1;
            }
            else
            {
                encoded.Add(length);
                i++;
            }
        }
        return encoded.ToArray();
    }

    /// <summary>Operand bits of the run-length symbols 16, 17 and 18.</summary>
    internal static int OperandBits(int symbol)
    {
        return symbol == 16 ? 2 : symbol == 17 ? 3 : symbol == 18 ? 7 : 0;
    }

    /// <summary>Length symbol (257-285), extra value and extra bit count of a match length (3-258).</summary>
    internal static void GetLengthSymbol(int length, out int code, out int extra, out int extraBits)
    {
        int index = LengthBase.Length - 1;
        while (LengthBase[index] > length)
            index--;
        code = 257 + index;
        extra = length - LengthBase[index];
        extraBits = LengthExtra[index];
    }

    /// <summary>Distance symbol (0-29), extra value and extra bit count of a match distance.</summary>
    internal static void GetDistanceSymbol(int distance, out int code, out int extra, out int extraBits)
    {
        int index = DistanceBase.Length - 1;
        while (DistanceBase[index] > distance)
            index--;
        code = index;
        extra = distance - DistanceBase[index];
        extraBits = DistanceExtra[index];
    }
}
