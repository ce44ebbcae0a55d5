/*
 * Decompresses a block-structured, Huffman-coded bit stream into bytes on demand. InflaterStream
 * pulls bits through BitReader, reads each block header and then its body: either raw stored
 * bytes, or symbols decoded through trees that are fixed or built from code lengths in the stream.
 * Every output byte also goes into OutputWindow, the ring buffer that back-references copy from.
 * Read may stop mid-block or mid-copy, so the block type, remaining stored length and pending copy
 * live in fields and the next call resumes from them.
 */
using System;
using System.IO;

/// <summary>
/// Growable int list: Add doubles the backing array when it is full, so the 17th Add copies 16
/// values into a 32-slot array.
/// </summary>
internal class IntList
{
    private int[] m_array;
    private int m_length;

    public int Count { get { return m_length; } }

    public int this[int index] { get { return m_array[index]; } }
    public IntList()
    {
        m_array = new int[16];
    }

    public int Add(int n)
    {
        if (m_length == m_array.Length)
        {
            int[] newarr = new int[m_length * 2];
            Array.Copy(m_array, 0, newarr, 0, m_length);
            m_array = newarr;
        }
        m_array[m_length] = n;
        return m_length++;
    }

    public int[] ToArray()
    {
        int[] arr = new int[m_length];
        Array.Copy(m_array, 0, arr, 0, m_length);
        return arr;
    }
}

/// <summary>
/// Node of a decoding tree; DecodeSymbol goes right on a 1 bit and left on a 0 bit until it reaches
/// a leaf, whose symbol is the result.
/// </summary>
internal sealed class HuffmanNode
{
    internal bool isLeaf;
    internal ushort symbol;
    internal HuffmanNode left;
    internal HuffmanNode right;
}

/// <summary>
/// Literal/length tree and distance tree used together by a Huffman-coded block; stored blocks set
/// this to null.
/// </summary>
internal sealed class HuffmanTrees
{
    internal HuffmanNode literalTree;
    internal HuffmanNode distanceTree;
}

internal struct CodeEntry
{
    public int bits;
    public int length;
}

internal sealed class DeflateDecoder
{
    /// <summary>
    /// Runs InflaterStream to completion in 4096-byte chunks, writing each chunk to outStream; it
    /// stops when Read returns 0, and decoding errors propagate as exceptions.
    /// </summary>
    public static void CopyStream(System.IO.Stream inStream, System.IO.Stream outStream)
    {
        byte[] bytes = new byte[4096];
        InflaterStream decoder = new InflaterStream(inStream);
        while (true)
        {
            int read = decoder.Read(bytes, 0, bytes.Length);
            if (read <= 0)
                break;
            outStream.Write(bytes, 0, read);
        }
    }

    public sealed class InflaterStream
    {
        /// <summary>
        /// Block type values are compared with the 4-bit field read in ReadBlockHeader, and any
        /// other value throws; StoredLengthMask is XORed with the 16-bit stored length.
        /// </summary>
        private const int StoredBlock = 9;
        private const int FixedBlock = 7;
        private const int DynamicBlock = 10;
        private const int StoredLengthMask = 5248;
        private const int EndOfBlock = 256;
        private const int MaxLengthSymbol = 285;

        private BitReader reader;
        private HuffmanTrees trees;
        private bool lastBlock;
        private int storedRemaining;
        private long blockStart;
        private long blockEnd;
        private bool finished;
        /// <summary>
        /// copyLength counts back-reference bytes still owed to the caller and copyDistance is how
        /// far back they come from; a copy longer than the caller's buffer finishes on the next
        /// Read.
        /// </summary>
        private int copyLength;
        private bool blockDone;
        private OutputWindow window = new OutputWindow(32769);
        /// <summary>
        /// A negative blockType means no block is open, so Read must parse a header before decoding
        /// any data.
        /// </summary>
        private int blockType = -1;
        private int copyDistance = -1;

        public InflaterStream(Stream stream)
        {
            reader = new BitReader(stream);
        }

        /// <summary>
        /// Fills buffer with up to count bytes, crossing block boundaries as needed; it returns
        /// fewer than count only after the last block is used up, and 0 when count is 0 or decoding
        /// has finished.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || finished)
                return 0;

            int total = 0;
            while (total < count)
            {
                while (blockType < 0 && !finished)
                    finished = !ReadBlockHeader();

                if (finished)
                    break;

                // ReadBlockData returns 0 only when the open block has nothing left, so blockType
                // is cleared and the next pass reads the following header.
                int read = ReadBlockData(buffer, offset + total, count - total);
                if (read > 0)
                    total += read;
                else
                    blockType = -1;
            }
            return total;
        }

        /// <summary>
        /// Reads one block header and sets up that block's state; it returns false without reading
        /// when the previous header was flagged as last, which ends decoding.
        /// </summary>
        private bool ReadBlockHeader()
        {
            if (lastBlock)
                return false;

            blockStart = reader.position;
            lastBlock = reader.ReadBits(1) > 0;
            blockType = reader.ReadBits(4);

            if (blockType == StoredBlock)
            {
                // The stored length starts on a byte boundary, so the unread bits of the current
                // byte are discarded first.
                reader.AlignToByte();
                storedRemaining = reader.ReadBits(16) ^ StoredLengthMask;
                trees = null;
                blockDone = true;
            }
            else if (blockType == FixedBlock)
            {
                storedRemaining = 0;
                trees = DeflateTables.FixedTrees;
                blockDone = false;
            }
            else if (blockType == DynamicBlock)
            {
                CodeEntry[] literalCodes;
                CodeEntry[] distanceCodes;
                ReadDynamicCodes(reader, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                trees = DeflateTables.CreateTrees(literalCodes, distanceCodes);
                blockDone = false;
            }
            else
            {
                throw new InvalidDataException("Invalid block type.");
            }

            blockEnd = reader.position;
            return true;
        }

        /// <summary>
        /// Decodes bytes of the open block into buffer and returns how many were written. Stored
        /// blocks copy raw bytes straight from the stream; Huffman blocks first finish any pending
        /// copy, then decode symbols until count is used up or the end-of-block symbol appears.
        /// </summary>
        private int ReadBlockData(byte[] buffer, int offset, int count)
        {
            int start = offset;

            if (blockType == StoredBlock)
            {
                if (storedRemaining > 0)
                {
                    int n = Math.Min(count, storedRemaining);
                    reader.ReadRaw(buffer, offset, n);
                    window.WriteBlock(buffer, offset, n);
                    storedRemaining -= n;
                    offset += n;
                }
            }
            else if (!blockDone)
            {
                if (copyLength > 0)
                    CopyPending(buffer, ref offset, ref count);

                while (count > 0)
                {
                    int symbol = DecodeSymbol(reader, trees.literalTree);
                    blockDone = symbol == EndOfBlock;
                    if (blockDone)
                        break;

                    if (symbol < EndOfBlock)
                    {
                        buffer[offset++] = (byte)symbol;
                        window.WriteByte((byte)symbol);
                        count--;
                    }
                    else if (symbol <= MaxLengthSymbol)
                    {
                        int length = ReadLength(reader, symbol);
                        int distance = ReadDistance(reader, trees.distanceTree);
                        if (distance <= 0 || distance > window.size)
                            throw new InvalidDataException("Invalid back-reference distance.");
                        copyDistance = distance;
                        copyLength = length;
                        CopyPending(buffer, ref offset, ref count);
                    }
                }
            }

            blockEnd = reader.position;
            return offset - start;
        }

        /// <summary>
        /// Emits min(copyLength, count) bytes of the pending back-reference. ReadBack returns at
        /// most copyDistance bytes, and a longer copy repeats that chunk, matching a byte-by-byte
        /// overlapping copy. For distance 2 over output ending "ab" and length 5, the loop writes
        /// "ab" twice and the last copy writes "a", giving "ababa"; each piece also goes into the
        /// window.
        /// </summary>
        private void CopyPending(byte[] buffer, ref int offset, ref int count)
        {
            int n = Math.Min(copyLength, count);
            byte[] data = window.ReadBack(copyDistance, Math.Min(n, copyDistance));
            count -= n;
            copyLength -= n;

            while (n > data.Length)
            {
                Array.Copy(data, 0, buffer, offset, data.Length);
                offset += data.Length;
                n -= data.Length;
                window.WriteBlock(data, 0, data.Length);
            }

            Array.Copy(data, 0, buffer, offset, n);
            offset += n;
            window.WriteBlock(data, 0, n);
        }

        /// <summary>
        /// Decodes and discards count bytes in 1024-byte chunks; returns false when the stream ends
        /// before that many bytes were produced.
        /// </summary>
        public bool Skip(int count)
        {
            byte[] bytes = new byte[1024];
            int read;
            while (count > 0 && (read = Read(bytes, 0, Math.Min(1024, count))) > 0)
                count -= read;
            return count <= 0;
        }

        public void Drain()
        {
            byte[] bytes = new byte[1024];
            while (Read(bytes, 0, 1024) > 0)
            {
            }
        }

        private static int DecodeSymbol(BitReader reader, HuffmanNode node)
        {
            while (node != null && !node.isLeaf)
            {
                if (reader.ReadBits(1) > 0)
                    node = node.right;
                else
                    node = node.left;
            }
            return node.symbol;
        }

        private static int ReadLength(BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            // The length symbol selects a base length and an extra-bit count; the extra bits read
            // next are added to the base.
            DeflateTables.GetLength(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
                return baseLength + reader.ReadBits(extraBits);
            return baseLength;
        }

        private static int ReadDistance(BitReader reader, HuffmanNode tree)
        {
            int symbol = DecodeSymbol(reader, tree);
            // The decoded symbol indexes both distance tables, so it is checked against each
            // table's length before use.
            if (symbol < 0 || symbol >= DeflateTables.DistanceBase.Length || symbol >= DeflateTables.DistanceExtraBits.Length)
                throw new InvalidDataException("Invalid distance code.");
            int baseDistance = DeflateTables.DistanceBase[symbol];
            int extraBits = DeflateTables.DistanceExtraBits[symbol];
            if (extraBits <= 0)
                return baseDistance;
            int extra = reader.ReadBits(extraBits);
            return baseDistance + extra;
        }

        /// <summary>
        /// Reads a dynamic block's code definitions: 257 to 288 literal codes, 1 to 32 distance
        /// codes, and 4 to 19 three-bit lengths placed at CodeLengthOrder positions, unset ones
        /// staying 0. Those build a tree that decodes one combined length sequence, which is then
        /// split into literal and distance entries.
        /// </summary>
        private void ReadDynamicCodes(BitReader reader, out CodeEntry[] literalCodes, out CodeEntry[] distanceCodes)
        {
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeCount = reader.ReadBits(4) + 4;
            int[] order = DeflateTables.CodeLengthOrder;
            int[] codeLengths = new int[19];

            for (int i = 0; i < codeCount; i++)
                codeLengths[order[i]] = reader.ReadBits(3);

            CodeEntry[] codeLengthCodes = DeflateTables.CreateCodes(codeLengths);
            HuffmanNode codeLengthTree = DeflateTables.CreateTree(codeLengthCodes);
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

            literalCodes = new CodeEntry[literalCount];
            for (int i = 0; i < literalCount; i++)
                literalCodes[i].length = lengths[i];
            DeflateTables.AssignCodes(literalCodes);

            distanceCodes = new CodeEntry[distanceCount];
            for (int i = 0; i < distanceCount; i++)
                distanceCodes[i].length = lengths[i + literalCount];
            DeflateTables.AssignCodes(distanceCodes);
        }

        /// <summary>
        /// Decodes count code lengths. Symbols 0 to 15 are lengths; 16 repeats the previous length
        /// 3 to 6 times; 17 and 18 leave 3 to 10 or 11 to 138 entries at their initial 0. A run may
        /// cross the literal/distance boundary because both share this array, but never past count.
        /// </summary>
        private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];

            for (int i = 0; i < count; i++)
            {
                int symbol = DecodeSymbol(reader, tree);
                if (symbol < 16)
                {
                    lengths[i] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = reader.ReadBits(2) + 3;
                    if (i == 0 || i + repeat > count)
                        throw new InvalidDataException("Invalid code length repeat.");
                    for (int j = 0; j < repeat; j++)
                        lengths[i + j] = lengths[i - 1];
                    // The loop's own increment adds the last step, so after a run of 4 starting at
                    // i = 5 the next entry read is index 9.
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int zeros = reader.ReadBits(3) + 3;
                    if (i + zeros > count)
                        throw new InvalidDataException("Invalid code length repeat.");
                    i += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = reader.ReadBits(7) + 11;
                    if (i + zeros > count)
                        throw new InvalidDataException("Invalid code length repeat.");
                    i += zeros - 1;
                }
            }
            return lengths;
        }
    }

    /// <summary>
    /// Reads bits least significant first from a byte stream; buffer holds fetched bits,
    /// bitPosition marks the next unread bit, bitCount how many bits are held, and position counts
    /// all bits consumed.
    /// </summary>
    private sealed class BitReader
    {
        private uint buffer;
        private int bitPosition;
        private int bitCount;
        private Stream stream;
        internal long position;

        internal BitReader(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Fetches whole bytes until count bits are held, extracts them and compacts the buffer.
        /// From empty, ReadBits(3) loads one byte and returns its low 3 bits; ReadBits(7) then
        /// loads a second byte above the first, returns bits 3 to 9, and shifts so 6 bits remain at
        /// bitPosition 0.
        /// </summary>
        internal int ReadBits(int count)
        {
            position += count;

            for (int needed = count - (bitCount - bitPosition); needed > 0; needed -= 8)
            {
                // At end of stream ReadByte gives -1, which the checked cast turns into an
                // OverflowException.
                buffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
            }

            int result = (int)(buffer >> bitPosition) & ((1 << count) - 1);
            bitPosition += count;

            if (bitCount == bitPosition)
            {
                bitPosition = bitCount = 0;
                buffer = 0u;
            }
            else if (bitPosition >= 8)
            {
                buffer >>= bitPosition;
                bitCount -= bitPosition;
                bitPosition = 0;
            }
            return result;
        }

        internal void AlignToByte()
        {
            if (bitCount != bitPosition)
                position += bitCount - bitPosition;
            bitCount = bitPosition = 0;
            buffer = 0u;
        }

        /// <summary>
        /// Reads exactly count bytes, bypassing the bit buffer, and throws EndOfStreamException if
        /// the stream ends first.
        /// </summary>
        internal void ReadRaw(byte[] data, int offset, int count)
        {
            while (count > 0)
            {
                int read = stream.Read(data, offset, count);
                if (read <= 0)
                    throw new EndOfStreamException();
                position += read << 3;
                offset += read;
                count -= read;
            }
        }
    }

    /// <summary>
    /// Ring buffer of recent output; writePosition is where the next byte goes, so the byte d back
    /// sits d slots before it, wrapping past the end.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] data;
        private int writePosition;
        internal int size;
        internal long totalWritten;

        internal OutputWindow(int size)
        {
            this.size = size;
            data = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            data[writePosition++] = value;
            if (writePosition >= size)
                writePosition = 0;
            totalWritten++;
        }

        internal void WriteBlock(byte[] buffer, int offset, int count)
        {
            totalWritten += count;

            // A block at least as large as the window leaves only its last size bytes in it, with
            // the write position back at zero.
            if (count >= size)
            {
                Array.Copy(buffer, offset + count - size, data, 0, size);
                writePosition = 0;
                return;
            }

            // A block running past the end is split: with size 10, writePosition 8 and count 5,
            // two bytes fill slots 8 and 9, three fill slots 0 to 2, and writePosition becomes 3.
            if (writePosition + count > size)
            {
                int first = size - writePosition;
                int rest = writePosition + count - size;
                Array.Copy(buffer, offset, data, writePosition, first);
                Array.Copy(buffer, offset + first, data, 0, rest);
                writePosition = rest;
                return;
            }

            Array.Copy(buffer, offset, data, writePosition, count);
            writePosition += count;
            if (writePosition == size)
                writePosition = 0;
        }

        /// <summary>
        /// Copies length bytes starting distance back from writePosition, joining the array's tail
        /// and head when the span wraps. With size 10, writePosition 2, distance 5 and length 4,
        /// back is 3, so slots 7 to 9 and then slot 0 are returned.
        /// </summary>
        internal byte[] ReadBack(int distance, int length)
        {
            byte[] result = new byte[length];

            if (writePosition < distance)
            {
                int back = distance - writePosition;
                if (back < length)
                {
                    Array.Copy(data, size - back, result, 0, back);
                    Array.Copy(data, 0, result, back, length - back);
                }
                else
                {
                    Array.Copy(data, size - back, result, 0, length);
                }
            }
            else
            {
                Array.Copy(data, writePosition - distance, result, 0, length);
            }
            return result;
        }
    }
}
