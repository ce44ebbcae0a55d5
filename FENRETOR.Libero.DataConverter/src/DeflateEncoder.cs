/*
 * Compresses bytes written to a write-only stream. CompressionStream collects writes into
 * 8192-byte chunks and passes each chunk to Deflater.CompressBlock. CompressBlock gets tokens from
 * Matcher, compares the cost of a stored, fixed-code and dynamic-code block, and writes the
 * cheapest one through BitWriter to the same base stream. Matcher keeps a SlidingWindow of recent
 * input and a HashChain of three-byte hashes between calls, so matches can reach back into earlier
 * blocks. The block-type values, header width and stored-length mask come from static, settable
 * Deflater properties shared by every instance. Dispose writes the final block, while Flush only
 * writes a non-final empty block.
 */
using System;
using System.IO;

internal sealed class DeflateEncoder
{
    public DeflateEncoder()
    {
    }

    /// <summary>
    /// Write-only stream: reading, seeking, Length, Position and SetLength are stubs that return
    /// zero or do nothing, and all output goes to the stream given to the constructor.
    /// </summary>
    public sealed class CompressionStream : Stream, IDisposable
    {
        private Stream _baseStream;
        private bool _leaveOpen;
        private bool _isOpen;
        private Deflater _deflater;
        private byte[] _buffer;
        /// <summary>
        /// Number of pending bytes at the front of _buffer; it stays below 8192 between calls
        /// because Write compresses the buffer as soon as it fills.
        /// </summary>
        private int _bufferCount;

        public Stream BaseStream
        {
            get { return _baseStream; }
        }

        public CompressionStream(Stream stream) : this(stream, false)
        {
        }

        /// <summary>
        /// With leaveOpen false, Dispose closes the base stream; the Deflater writes to this same
        /// stream, both through its BitWriter and directly for stored data.
        /// </summary>
        public CompressionStream(Stream stream, bool leaveOpen)
        {
            _baseStream = stream;
            _leaveOpen = leaveOpen;
            _isOpen = true;
            _buffer = new byte[8192];
            _deflater = new Deflater(stream);
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get { return 0L; }
        }

        public override long Position
        {
            get { return 0L; }
            set { }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0L;
        }

        public override void SetLength(long value)
        {
        }

        /// <summary>
        /// Every public write path calls this first, so Write and Flush throw
        /// InvalidOperationException once Dispose has run.
        /// </summary>
        private void EnsureOpen()
        {
            if (!_isOpen)
            {
                throw new InvalidOperationException();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            EnsureOpen();
            // Pending bytes are compressed before any data that would not fit beside them, so
            // blocks reach the output in the order the bytes were written.
            if (_bufferCount + count > 8192)
            {
                FlushBuffer();
            }
            // Large writes skip the buffer and go out in chunks of at most 32768 bytes: for count
            // 70000 the loop emits 32768 and 32768, and the last call takes 4464, while a count of
            // exactly 32768 is left whole to the last call.
            if (count >= 8192)
            {
                int done = 0;
                for (; count - done > 32768; done += 32768)
                {
                    _deflater.CompressBlock(buffer, offset + done, 32768, false);
                }
                _deflater.CompressBlock(buffer, offset + done, count - done, false);
                return;
            }
            // Here count is below 8192 and the earlier flush leaves _bufferCount + count at 8192
            // or less, so the copy always fits.
            Array.Copy(buffer, offset, _buffer, _bufferCount, count);
            _bufferCount += count;
            // A full buffer is compressed at once; a partial one waits for more data, Flush or
            // Dispose.
            if (_bufferCount == 8192)
            {
                FlushBuffer();
            }
        }

        /// <summary>
        /// Compresses the pending bytes as one non-final block and empties the buffer; with nothing
        /// pending it writes nothing.
        /// </summary>
        private void FlushBuffer()
        {
            if (_bufferCount > 0)
            {
                _deflater.CompressBlock(_buffer, 0, _bufferCount, false);
                _bufferCount = 0;
            }
        }

        /// <summary>
        /// After the pending data, an empty non-final stored block is written; its byte alignment
        /// pushes every bit written so far onto the base stream before that stream is flushed.
        /// </summary>
        public override void Flush()
        {
            EnsureOpen();
            if (_bufferCount > 0)
            {
                FlushBuffer();
            }
            _deflater.WriteEmptyBlock(true, false);
            BaseStream.Flush();
        }

        /// <summary>
        /// Ends the output with a final block: the pending bytes if there are any, else an empty
        /// fixed-code block; both paths byte-align because final is set.
        /// </summary>
        private void Finish()
        {
            if (_bufferCount > 0)
            {
                _deflater.CompressBlock(_buffer, 0, _bufferCount, true);
                return;
            }
            _deflater.WriteEmptyBlock(false, true);
        }

        /// <summary>
        /// Finish runs only while open, so a repeated Dispose writes nothing more; the base stream
        /// is closed only when leaveOpen was false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isOpen)
            {
                Finish();
                _buffer = null;
                _deflater = null;
                if (!_leaveOpen)
                {
                    _baseStream.Close();
                    _baseStream = null;
                }
                _isOpen = false;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The BitWriter carries partial-byte state from block to block and the Matcher carries window
    /// and hash history, so one instance has to write a stream's blocks in order.
    /// </summary>
    public sealed class Deflater
    {
        private Stream _output;
        private BitWriter _bitWriter;
        private Matcher _matcher;

        /// <summary>
        /// Backing fields for the static block-format properties; -1 means unset and the getter
        /// then returns its built-in default. Being static, a value set here applies to every
        /// Deflater in the process, and setting -1 restores the default.
        /// </summary>
        private static int _blockTypeBits = -1;
        private static int _storedLengthMask = -1;
        private static int _storedBlockType = -1;
        private static int _fixedBlockType = -1;
        private static int _dynamicBlockType = -1;

        public Stream Output
        {
            get { return _output; }
        }

        /// <summary>
        /// Width in bits of the block-type field that follows the final-block bit in every header
        /// written here.
        /// </summary>
        public static int BlockTypeBits
        {
            get
            {
                if (_blockTypeBits == -1)
                {
                    return 4;
                }
                return _blockTypeBits;
            }
            set { _blockTypeBits = value; }
        }

        /// <summary>
        /// Every stored block's byte count is XORed with this value before it is written as 16
        /// bits, including the zero count of an empty stored block.
        /// </summary>
        public static int StoredLengthMask
        {
            get
            {
                if (_storedLengthMask == -1)
                {
                    return 15417;
                }
                return _storedLengthMask;
            }
            set { _storedLengthMask = value; }
        }

        public static int StoredBlockType
        {
            get
            {
                if (_storedBlockType == -1)
                {
                    return 7;
                }
                return _storedBlockType;
            }
            set { _storedBlockType = value; }
        }

        public static int FixedBlockType
        {
            get
            {
                if (_fixedBlockType == -1)
                {
                    return 10;
                }
                return _fixedBlockType;
            }
            set { _fixedBlockType = value; }
        }

        public static int DynamicBlockType
        {
            get
            {
                if (_dynamicBlockType == -1)
                {
                    return 4;
                }
                return _dynamicBlockType;
            }
            set { _dynamicBlockType = value; }
        }

        public Deflater(Stream stream)
        {
            _output = stream;
            _bitWriter = new BitWriter(stream);
            _matcher = new Matcher();
        }

        /// <summary>
        /// Walks the layout TokenList builds: an entry of 256 or less is one literal or the end
        /// marker, and a larger one starts a four-entry match with two ExtraBitCounts entries.
        /// extraBits totals those counts, so a match with 1 length and 3 distance extra bits adds
        /// 4. Symbols must be below 286 and distance symbols below 30 to fit the arrays.
        /// </summary>
        internal void CountFrequencies(TokenList tokens, out int[] literalFrequencies, out int[] distanceFrequencies, out int extraBits)
        {
            literalFrequencies = new int[286];
            distanceFrequencies = new int[30];
            extraBits = 0;
            int index = 0;
            int extraIndex = 0;
            while (index < tokens.Codes.Count)
            {
                ushort code = (ushort)tokens.Codes[index];
                if (code <= 256)
                {
                    literalFrequencies[code]++;
                    index++;
                }
                else
                {
                    literalFrequencies[code]++;
                    distanceFrequencies[(ushort)tokens.Codes[index + 2]]++;
                    index += 4;
                    extraBits += tokens.ExtraBitCounts[extraIndex] + tokens.ExtraBitCounts[extraIndex + 1];
                    extraIndex += 2;
                }
            }
        }

        /// <summary>
        /// An empty block written as stored is byte-aligned and has a zero 16-bit length, XORed with
        /// StoredLengthMask like every stored length. An empty block written as fixed contains only
        /// the end-of-block code.
        /// </summary>
        public void WriteEmptyBlock(bool stored, bool final)
        {
            _bitWriter.WriteBit(final);
            if (stored)
            {
                _bitWriter.WriteBits(StoredBlockType, BlockTypeBits);
                _bitWriter.AlignToByte();
                _bitWriter.WriteBits((ushort)(0 ^ StoredLengthMask), 16);
            }
            else
            {
                _bitWriter.WriteBits(FixedBlockType, BlockTypeBits);
                HuffmanCode endCode = DeflateTables.FixedLiteralCodes[256];
                _bitWriter.WriteCode(endCode.Code, endCode.Length);
            }
            // A final block is padded to a whole byte so its last partial byte reaches the stream.
            if (final)
            {
                _bitWriter.AlignToByte();
            }
        }

        /// <summary>
        /// After AlignToByte the 16-bit length leaves no bits pending, which is what lets WriteRaw
        /// append the bytes directly to the output behind the BitWriter's back.
        /// </summary>
        public void WriteStoredBlock(byte[] data, int offset, int count, bool final)
        {
            _bitWriter.WriteBit(final);
            _bitWriter.WriteBits(StoredBlockType, BlockTypeBits);
            _bitWriter.AlignToByte();
            int storedLength = count ^ StoredLengthMask;
            _bitWriter.WriteBits((ushort)storedLength, 16);
            WriteRaw(data, offset, count);
        }

        /// <summary>
        /// Tokenizes the block, appends the end marker, derives code lengths from symbol counts and
        /// compares the three block forms before any header bit is written.
        /// </summary>
        public void CompressBlock(byte[] data, int offset, int count, bool final)
        {
            TokenList tokens = _matcher.Compress(data, offset, count);
            tokens.AddEnd();
            int[] literalFrequencies, distanceFrequencies;
            int extraBits;
            CountFrequencies(tokens, out literalFrequencies, out distanceFrequencies, out extraBits);
            int[] literalLengths = DeflateTables.CreateCodeLengths(literalFrequencies);
            int[] distanceLengths = DeflateTables.CreateCodeLengths(distanceFrequencies);
            // Stored cost in bits is the data bytes plus four bytes, adjusted by the distance to
            // the next byte boundary: with count 100, PaddingBits 1 gives 832 + 6 = 838, and
            // PaddingBits 5 gives 832 + 2 = 834.
            int storedSize = (4 + count) * 8;
            if (_bitWriter.PaddingBits < 3)
            {
                storedSize += 5 + _bitWriter.PaddingBits;
            }
            else
            {
                storedSize += _bitWriter.PaddingBits - 3;
            }
            int dynamicSize = DeflateTables.BitCost(literalLengths, literalFrequencies) + DeflateTables.BitCost(distanceLengths, distanceFrequencies) + extraBits;
            int fixedSize = DeflateTables.FixedBitCost(literalLengths, distanceLengths) + extraBits;
            // The dynamic form is first judged without its header and is rejected early if fixed
            // or stored is already no dearer. Otherwise the estimated header is added: for stored
            // 800, fixed 900, dynamic 700 and a header of 150, stored wins, while with stored 1000
            // the dynamic total of 850 wins.
            bool notDynamic = fixedSize <= dynamicSize || storedSize <= dynamicSize;
            int totalDynamicSize;
            if (!notDynamic)
            {
                totalDynamicSize = dynamicSize + EstimateDynamicHeaderSize(literalLengths, distanceLengths);
                notDynamic = fixedSize <= totalDynamicSize || storedSize <= totalDynamicSize;
            }
            // useStored only chooses between stored and fixed, so it is ignored when the dynamic
            // form wins.
            bool useStored = storedSize < fixedSize;
            _bitWriter.WriteBit(final);
            if (useStored && notDynamic)
            {
                _bitWriter.WriteBits(StoredBlockType, BlockTypeBits);
                _bitWriter.AlignToByte();
                int storedLength = count ^ StoredLengthMask;
                _bitWriter.WriteBits(storedLength, 16);
                _bitWriter.AlignToByte();
                WriteRaw(data, offset, count);
            }
            else
            {
                HuffmanCode[] literalCodes, distanceCodes;
                if (notDynamic)
                {
                    _bitWriter.WriteBits(FixedBlockType, BlockTypeBits);
                    literalCodes = DeflateTables.FixedLiteralCodes;
                    distanceCodes = DeflateTables.FixedDistanceCodes;
                }
                else
                {
                    _bitWriter.WriteBits(DynamicBlockType, BlockTypeBits);
                    // The header goes before the tokens, and the tokens are then written with
                    // codes built from the same lengths that the header describes.
                    WriteDynamicHeader(literalLengths, distanceLengths);
                    literalCodes = DeflateTables.CreateCodes(literalLengths);
                    distanceCodes = DeflateTables.CreateCodes(distanceLengths);
                }
                WriteTokens(tokens, literalCodes, distanceCodes);
            }
            // A final block is padded to a byte boundary so its last bits reach the stream.
            if (final)
            {
                _bitWriter.AlignToByte();
            }
        }

        /// <summary>
        /// Replaces the Matcher, dropping window and hash history so later blocks cannot match
        /// earlier data; BitWriter state is kept.
        /// </summary>
        public void Reset()
        {
            _matcher = new Matcher();
        }

        /// <summary>
        /// Walks the token layout the same way CountFrequencies does, writing each symbol with the
        /// given codes and each extra value as plain bits.
        /// </summary>
        private void WriteTokens(TokenList tokens, HuffmanCode[] literalCodes, HuffmanCode[] distanceCodes)
        {
            int index = 0;
            int extraIndex = 0;
            while (index < tokens.Codes.Count)
            {
                int symbol = (ushort)tokens.Codes[index];
                if (symbol <= 256)
                {
                    HuffmanCode literal = literalCodes[symbol];
                    _bitWriter.WriteCode(literal.Code, literal.Length);
                    index++;
                }
                else
                {
                    // Length symbol, then its extra value at index + 1, then the distance symbol
                    // at index + 2 and its extra value at index + 3; extraIndex advances once per
                    // part, matching the two counts AddMatch stores.
                    HuffmanCode code = literalCodes[symbol];
                    _bitWriter.WriteCode(code.Code, code.Length);
                    if (tokens.ExtraBitCounts[extraIndex] > 0)
                    {
                        _bitWriter.WriteBits((ushort)tokens.Codes[index + 1], tokens.ExtraBitCounts[extraIndex]);
                    }
                    index += 2;
                    extraIndex++;
                    code = distanceCodes[(ushort)tokens.Codes[index]];
                    _bitWriter.WriteCode(code.Code, code.Length);
                    if (tokens.ExtraBitCounts[extraIndex] > 0)
                    {
                        _bitWriter.WriteBits((ushort)tokens.Codes[index + 1], tokens.ExtraBitCounts[extraIndex]);
                    }
                    index += 2;
                    extraIndex++;
                }
            }
        }

        /// <summary>
        /// Bytes go straight to the output stream, bypassing the BitWriter, so the writer has to be
        /// byte-aligned with no pending bits when this is called.
        /// </summary>
        private void WriteRaw(byte[] data, int offset, int count)
        {
            Output.Write(data, offset, count);
        }

        private void WriteDynamicHeader(int[] literalLengths, int[] distanceLengths)
        {
            int[] codeLengthFrequencies = new int[19];
            int literalCount = 286;
            // Trailing zero lengths are trimmed, keeping at least 257 literal/length entries and 1
            // distance entry; if the last nonzero literal length is at index 269, literalCount is
            // 270 and its field is 13.
            for (; literalCount > 257 && literalLengths[literalCount - 1] == 0; literalCount--)
            {
            }
            int distanceCount = 30;
            for (; distanceCount > 1 && distanceLengths[distanceCount - 1] == 0; distanceCount--)
            {
            }
            int[] combined = new int[literalCount + distanceCount];
            Array.Copy(literalLengths, 0, combined, 0, literalCount);
            Array.Copy(distanceLengths, 0, combined, literalCount, distanceCount);
            // Both length arrays are run-length encoded as one sequence. An entry of 16 or more is
            // a repeat symbol followed by an operand, and the loop steps over the operand so only
            // symbols are counted.
            int[] encoded = DeflateTables.EncodeCodeLengths(combined, 0, combined.Length);
            for (int i = 0; i < encoded.Length; i++)
            {
                codeLengthFrequencies[encoded[i]]++;
                if (encoded[i] >= 16)
                {
                    i++;
                }
            }
            int[] codeLengthLengths = DeflateTables.CreateCodeLengths(codeLengthFrequencies, 7);
            int[] order = DeflateTables.CodeLengthOrder;
            int codeLengthCount = 19;
            // Trailing unused code-length codes are dropped in the order given by CodeLengthOrder, keeping
            // at least 4. The count is written as that number minus 4.
            for (; codeLengthCount > 4 && codeLengthLengths[order[codeLengthCount - 1]] == 0; codeLengthCount--)
            {
            }
            int literalCountField = literalCount - 257;
            int distanceCountField = distanceCount - 1;
            int codeLengthCountField = codeLengthCount - 4;
            HuffmanCode[] codeLengthCodes = DeflateTables.CreateCodes(codeLengthLengths);
            // Count fields take 5, 5 and 4 bits, then 3 bits for each code-length-code length in
            // CodeLengthOrder, then the encoded lengths; EstimateDynamicHeaderSize counts the same
            // fixed widths as its constant 14.
            _bitWriter.WriteBits(literalCountField, 5);
            _bitWriter.WriteBits(distanceCountField, 5);
            _bitWriter.WriteBits(codeLengthCountField, 4);
            for (int i = 0; i < codeLengthCount; i++)
            {
                _bitWriter.WriteBits(codeLengthLengths[order[i]], 3);
            }
            for (int i = 0; i < encoded.Length; i++)
            {
                int symbol = encoded[i];
                HuffmanCode code = codeLengthCodes[symbol];
                _bitWriter.WriteCode(code.Code, code.Length);
                if (symbol >= 16)
                {
                    i++;
                    // The operand follows its repeat symbol as plain bits, OperandBits(symbol)
                    // wide.
                    _bitWriter.WriteBits(encoded[i], DeflateTables.OperandBits(symbol));
                }
            }
        }

        /// <summary>
        /// Predicts the header size so CompressBlock can compare the dynamic form's total cost.
        /// Unlike WriteDynamicHeader, it run-length encodes the literal and distance lengths in two
        /// separate calls rather than as one combined array.
        /// </summary>
        private int EstimateDynamicHeaderSize(int[] literalLengths, int[] distanceLengths)
        {
            int[] codeLengthFrequencies = new int[19];
            int extraBits = 0;
            int literalCount = 286;
            for (; literalCount > 257 && literalLengths[literalCount - 1] == 0; literalCount--)
            {
            }
            int[] encodedLiterals = DeflateTables.EncodeCodeLengths(literalLengths, 0, literalCount);
            for (int i = 0; i < encodedLiterals.Length; i++)
            {
                codeLengthFrequencies[encodedLiterals[i]]++;
                if (encodedLiterals[i] >= 16)
                {
                    extraBits += DeflateTables.OperandBits(encodedLiterals[i]);
                    i++;
                }
            }
            int distanceCount = 30;
            for (; distanceCount > 1 && distanceLengths[distanceCount - 1] == 0; distanceCount--)
            {
            }
            int[] encodedDistances = DeflateTables.EncodeCodeLengths(distanceLengths, 0, distanceCount);
            for (int i = 0; i < encodedDistances.Length; i++)
            {
                codeLengthFrequencies[encodedDistances[i]]++;
                if (encodedDistances[i] >= 16)
                {
                    extraBits += DeflateTables.OperandBits(encodedDistances[i]);
                    i++;
                }
            }
            // The code lengths here come from CreateCodeLengths and are not capped at 7 as in
            // WriteDynamicHeader, so the estimate can differ from the header actually written.
            int[] codeLengthLengths = DeflateTables.CreateCodeLengths(codeLengthFrequencies);
            int codeLengthBits = DeflateTables.BitCost(codeLengthFrequencies, codeLengthLengths);
            int[] order = DeflateTables.CodeLengthOrder;
            int codeLengthCount = 19;
            for (; codeLengthCount > 4 && codeLengthLengths[order[codeLengthCount - 1]] == 0; codeLengthCount--)
            {
            }
            int codeLengthCountField = codeLengthCount - 4;
            // 14 bits for the three count fields, 3 bits for each kept code-length-code length,
            // then the coded lengths and their operands; with 15 kept codes the fixed part is 14 +
            // 45 = 59 bits.
            return 14 + (codeLengthCountField + 4) * 3 + codeLengthBits + extraBits;
        }
    }

    /// <summary>
    /// Tuning for matching. GoodLength quarters the remaining chain budget once a match that long
    /// exists, and MaxLazy is the length below which the next position is also tried. NiceLength
    /// ends a search at once, and at zero or below it turns matching off. MaxChain caps the
    /// candidates examined.
    /// </summary>
    private sealed class MatchSettings
    {
        public static readonly MatchSettings Default;
        public int GoodLength;
        public int MaxLazy;
        public int NiceLength;
        public int MaxChain;

        static MatchSettings()
        {
            MatchSettings settings = new MatchSettings();
            settings.GoodLength = 8;
            settings.MaxLazy = 32;
            settings.NiceLength = 128;
            settings.MaxChain = 256;
            Default = settings;
        }

        public MatchSettings()
        {
        }
    }

    /// <summary>
    /// Holds up to 65536 bytes of input in a SlidingWindow, plus a HashChain whose counter advances
    /// by one for each window byte, inserted or skipped. _hashedPosition is the window index that
    /// this counter corresponds to.
    /// </summary>
    private sealed class Matcher
    {
        private SlidingWindow _window;
        private HashChain _hashChain;
        private MatchSettings _settings;
        private int _hashedPosition;

        internal MatchSettings Settings
        {
            get { return _settings; }
        }

        internal Matcher() : this(MatchSettings.Default)
        {
        }

        internal Matcher(MatchSettings settings)
        {
            _settings = settings;
            _window = new SlidingWindow(65536);
            _hashChain = new HashChain(32768);
            _hashedPosition = 0;
        }

        public TokenList Compress(byte[] data, int offset, int count)
        {
            int shift;
            // When the block would overflow the window, all but the newest 32768 bytes are
            // dropped; with Length 60000 and count 8192 the shift is 27232. For blocks of at most
            // 32768 bytes, as Write sends, the shift is positive.
            if (_window.Length + count > _window.Capacity)
            {
                shift = _window.Length - 32768;
                _window.Discard(shift);
                // _hashedPosition moves down with the dropped bytes. If it lay inside them, the
                // chain counter skips the rest so it keeps lining up with window indices.
                if (_hashedPosition >= shift)
                {
                    _hashedPosition -= shift;
                }
                else
                {
                    _hashChain.Skip(shift - _hashedPosition);
                    _hashedPosition = 0;
                }
            }
            int start = _window.Length;
            _window.Append(data, offset, count);
            // Bytes at the end of the previous block that were not hashed, at most two, are
            // inserted only after Append, because their three-byte hash reads into the new block.
            if (_hashedPosition < start)
            {
                _hashChain.InsertRange(_window.Buffer, _hashedPosition, start - _hashedPosition);
            }
            TokenList tokens;
            if (Settings.NiceLength > 0)
            {
                tokens = EncodeWithMatches(_hashChain, _window.Buffer, start, count, out _hashedPosition);
            }
            else
            {
                tokens = EncodeLiterals(_window.Buffer, start, count);
            }
            return tokens;
        }

        /// <summary>
        /// Emits count literals and no matches, for settings whose NiceLength is zero or below.
        /// </summary>
        private TokenList EncodeLiterals(byte[] data, int offset, int count)
        {
            TokenList tokens = new TokenList();
            for (int i = 0; i < count; i++)
            {
                tokens.AddLiteral(data[i]);
            }
            return tokens;
        }

        /// <summary>
        /// Greedy matching with a one-step lazy check: positions up to count - 3 are looked up and
        /// hashed, leftover bytes after the loop become literals without hashing, and
        /// hashedPosition reports where hashing stopped.
        /// </summary>
        private TokenList EncodeWithMatches(HashChain chain, byte[] data, int start, int count, out int hashedPosition)
        {
            TokenList tokens = new TokenList();
            Match? pending = null;
            int i = 0;
            while (i < count - 2)
            {
                HashChain.Candidate candidate = chain.Find(data, start + i);
                if (candidate != null)
                {
                    Match match;
                    if (pending != null)
                    {
                        match = pending.Value;
                        pending = null;
                    }
                    else
                    {
                        match = FindLongestMatch(data, start, count, i, candidate, 3);
                    }
                    bool useMatch = match.Length >= 3;
                    // A short match is held back if the next position has a strictly longer one; a
                    // literal is emitted now, and the longer match is reused on the next pass
                    // without searching again.
                    if (useMatch && i < count - 3 && match.Length < _settings.MaxLazy)
                    {
                        HashChain.Candidate next = chain.Find(data, start + i + 1);
                        if (next != null)
                        {
                            Match nextMatch = FindLongestMatch(data, start, count, i + 1, next, match.Length + 1);
                            if (nextMatch.Length > match.Length)
                            {
                                pending = nextMatch;
                                useMatch = false;
                            }
                        }
                    }
                    if (useMatch)
                    {
                        // Distance counts back from the current position: i 10 and Position 4 give
                        // 6, and a negative Position such as -100, in the previous block, gives
                        // 110. Only the first byte of a match is inserted; the counter skips the
                        // other length - 1 bytes.
                        tokens.AddMatch(i - match.Position, match.Length);
                        chain.Insert(data, start + i);
                        i += match.Length;
                        chain.Skip(match.Length - 1);
                    }
                    else
                    {
                        tokens.AddLiteral(data[start + i]);
                        chain.Insert(data, start + i);
                        i++;
                    }
                }
                else
                {
                    tokens.AddLiteral(data[start + i]);
                    chain.Insert(data, start + i);
                    i++;
                }
            }
            hashedPosition = start + i;
            for (; i < count; i++)
            {
                tokens.AddLiteral(data[start + i]);
            }
            return tokens;
        }

        /// <summary>
        /// Follows the candidate's chain toward older positions. Each candidate is first tested at
        /// one probe offset, minLength - 1 at the start and afterwards the length of the latest
        /// best, and only then compared byte by byte up to 258 bytes or the block end. It returns
        /// length 0 and position -1 when nothing passes.
        /// </summary>
        private Match FindLongestMatch(byte[] data, int start, int count, int position, HashChain.Candidate candidate, int minLength)
        {
            int chainLimit = _settings.MaxChain;
            int bestLength = 0;
            int bestPosition = -1;
            int steps = 0;
            int probe = minLength - 1;
            int current = start + position;
            while (candidate.MoveNext())
            {
                int length = 0;
                // Positions are relative to start, so the result is negative for a candidate in
                // data kept from an earlier block.
                int matchPosition = position - candidate.Distance;
                // Once the probe offset lies past the block end, no candidate can reach it, so the
                // search stops.
                if (position + probe >= count)
                {
                    break;
                }
                int matchStart = start + matchPosition;
                if (data[matchStart + probe] == data[current + probe])
                {
                    for (; length < 258 && (position + length < count && data[matchStart + length] == data[current + length]); length++)
                    {
                    }
                    // Because of >=, a later, more distant candidate of equal length replaces the
                    // best one.
                    if (length >= bestLength)
                    {
                        bestLength = length;
                        probe = length;
                        bestPosition = matchPosition;
                        if (bestLength >= _settings.NiceLength)
                        {
                            break;
                        }
                    }
                    // Each candidate that passes the probe while the best is at least GoodLength
                    // cuts the remaining budget to a quarter, so 256 becomes 64, then 16.
                    if (bestLength >= _settings.GoodLength)
                    {
                        chainLimit >>= 2;
                    }
                }
                if (++steps >= chainLimit)
                {
                    break;
                }
            }
            return new Match { Length = bestLength, Position = bestPosition };
        }

        internal struct Match
        {
            public int Position;
            public int Length;
        }
    }

    /// <summary>
    /// _heads keeps, for each of 256 hash values, the most recent position with that hash, with
    /// 65535 meaning none. _previous keeps, per position modulo the window size, the distance back
    /// to the last position with the same hash, with 0 meaning none. Positions come from a counter
    /// advanced by Insert and Skip.
    /// </summary>
    private sealed class HashChain
    {
        private int _windowSize;
        private ushort[] _previous;
        private int[] _heads;
        private int _position;

        internal HashChain(int windowSize)
        {
            _windowSize = windowSize;
            _previous = new ushort[_windowSize];
            _heads = new int[256];
            for (int i = 0; i < 256; i++)
            {
                _heads[i] = 65535;
            }
        }

        internal Candidate Find(byte[] data, int offset)
        {
            int hash = Hash(data, offset);
            // There is no candidate when the hash was never inserted or its latest occurrence is
            // more than a window back.
            if (_heads[hash] == 65535 || _position - _heads[hash] > _windowSize)
            {
                return null;
            }
            return new Candidate(this, _position - _heads[hash]);
        }

        internal void Insert(byte[] data, int offset)
        {
            int hash = Hash(data, offset);
            int slot = _position % _windowSize;
            // A previous occurrence a full window or more back is not linked, so 0 ends the chain
            // there; any stored distance is below the window size and fits a ushort.
            if (_heads[hash] == 65535 || _position - _heads[hash] >= _windowSize)
            {
                _previous[slot] = 0;
            }
            else
            {
                _previous[slot] = (ushort)(_position - _heads[hash]);
            }
            _heads[hash] = _position;
            int shift, i;
            // At 16777216 the counter is moved down by a multiple of the window size, keeping each
            // slot index unchanged. With window 32768 the shift is 16744448, leaving the counter
            // at 32768, and heads older than the shift become 0.
            if (++_position >= 16777216)
            {
                shift = _position - _windowSize;
                shift -= shift % _windowSize;
                for (i = 0; i < _heads.Length; i++)
                {
                    if (_heads[i] >= shift)
                    {
                        _heads[i] -= shift;
                    }
                    else
                    {
                        _heads[i] = 0;
                    }
                }
                _position -= shift;
            }
        }

        internal void InsertRange(byte[] data, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Insert(data, offset + i);
            }
        }

        internal void Skip(int count)
        {
            _position += count;
        }

        /// <summary>
        /// Sum of three bytes truncated to a byte: bytes 200, 100 and 10 give 310, which becomes
        /// 54.
        /// </summary>
        private static int Hash(byte[] data, int offset)
        {
            return (byte)(data[offset] + data[offset + 1] + data[offset + 2]);
        }

        /// <summary>
        /// The first MoveNext yields the distance from Find, and each later one adds the step
        /// stored for the position at that distance; a zero step or a distance beyond the window
        /// ends enumeration for good. Distances are measured from the owner's live counter, so the
        /// chain must not change while a candidate is being walked.
        /// </summary>
        internal sealed class Candidate
        {
            private HashChain _owner;
            private int _distance;
            private int _state;

            internal int Distance
            {
                get { return _distance; }
            }

            internal Candidate(HashChain owner, int distance)
            {
                _owner = owner;
                _distance = distance;
            }

            internal bool MoveNext()
            {
                int state = _state;
                if (state == 0)
                {
                    _state = 1;
                    return true;
                }
                if (state != 1)
                {
                    return false;
                }
                // For example, distance 5 with a step of 12 stored at that slot gives 17.
                ushort step = _owner._previous[(_owner._position - _distance) % _owner._windowSize];
                if (step != 0)
                {
                    _distance += step;
                    if (_distance <= _owner._windowSize)
                    {
                        return true;
                    }
                }
                _state = 2;
                return false;
            }
        }
    }

    /// <summary>
    /// Fixed-size buffer filled from the front: Append writes after the current length and Discard
    /// shifts the kept bytes down. Callers keep Length + count within Capacity, as Matcher.Compress
    /// does by discarding first, since Array.Copy throws otherwise.
    /// </summary>
    private sealed class SlidingWindow
    {
        private int _capacity;
        private byte[] _buffer;
        private int _length;

        public byte[] Buffer
        {
            get { return _buffer; }
        }

        public int Capacity
        {
            get { return _capacity; }
        }

        public int Length
        {
            get { return _length; }
        }

        public SlidingWindow(int capacity)
        {
            _capacity = capacity;
            _buffer = new byte[capacity];
            _length = 0;
        }

        public void Append(byte[] data, int offset, int count)
        {
            Array.Copy(data, offset, _buffer, _length, count);
            _length += count;
        }

        public void Discard(int count)
        {
            Array.Copy(_buffer, count, _buffer, 0, Length - count);
            _length -= count;
        }
    }

    /// <summary>
    /// Codes holds one entry per literal (0 to 255) and one for the end marker 256. Each match
    /// takes four entries: length symbol, length extra value, distance symbol, distance extra
    /// value. ExtraBitCounts holds the two bit counts of each match in the same order.
    /// CountFrequencies and WriteTokens depend on this layout.
    /// </summary>
    public sealed class TokenList
    {
        internal int UncompressedLength;
        internal IntList Codes = new IntList();
        internal IntList ExtraBitCounts = new IntList();

        public TokenList()
        {
        }

        public void AddLiteral(byte value)
        {
            Codes.Add(value);
            UncompressedLength++;
        }

        public void AddMatch(int distance, int length)
        {
            int lengthCode, lengthExtra, lengthExtraBits;
            DeflateTables.GetLengthSymbol(length, out lengthCode, out lengthExtra, out lengthExtraBits);
            int distanceCode, distanceExtra, distanceExtraBits;
            DeflateTables.GetDistanceSymbol(distance, out distanceCode, out distanceExtra, out distanceExtraBits);
            Codes.Add((ushort)lengthCode);
            Codes.Add((ushort)lengthExtra);
            ExtraBitCounts.Add((byte)lengthExtraBits);
            Codes.Add((ushort)distanceCode);
            Codes.Add((ushort)distanceExtra);
            ExtraBitCounts.Add((byte)distanceExtraBits);
            // UncompressedLength counts input bytes covered: one per literal and the match length
            // per match.
            UncompressedLength += length;
        }

        /// <summary>
        /// Adds the end marker without changing UncompressedLength; CompressBlock appends it once
        /// per block after matching.
        /// </summary>
        internal void AddEnd()
        {
            Codes.Add(256);
        }
    }

    /// <summary>
    /// Packs values least-significant bit first: _bitBuffer holds the 0 to 7 bits not yet written,
    /// and _bitCount says how many.
    /// </summary>
    private sealed class BitWriter
    {
        private uint _bitBuffer;
        private int _bitCount;
        private Stream _stream;

        internal Stream Stream
        {
            get { return _stream; }
        }

        /// <summary>
        /// Bits left to the next byte boundary: _bitCount 3 gives 29 % 8 = 5, and _bitCount 0 gives
        /// 0.
        /// </summary>
        internal int PaddingBits
        {
            get { return (32 - _bitCount) % 8; }
        }

        internal BitWriter(Stream stream)
        {
            _stream = stream;
        }

        internal void WriteBit(bool bit)
        {
            WriteBits(bit ? 1 : 0, 1);
        }

        internal void WriteBits(int value, int count)
        {
            // The checked cast throws OverflowException for a negative value. Bits above count are
            // not masked, so values must fit in count bits.
            uint bits = _bitBuffer | checked((uint)value) << _bitCount;
            int total = _bitCount + count;
            // With 3 pending bits 0b101, writing 0xFF in 8 bits builds 0x7FD, emits the byte 0xFD
            // and keeps 0x7 with 3 bits pending.
            for (; total >= 8; total -= 8)
            {
                Stream.WriteByte((byte)bits);
                bits >>= 8;
            }
            _bitBuffer = bits;
            _bitCount = total;
        }

        /// <summary>
        /// Reverses the low length bits so the code's most significant bit is emitted first; code
        /// 0b110 with length 3 is written as 0b011.
        /// </summary>
        internal void WriteCode(int code, int length)
        {
            int reversed = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                reversed <<= 1;
                reversed |= code & 1;
                code >>= 1;
            }
            WriteBits(reversed, length);
        }

        /// <summary>
        /// Writes the pending bits as one byte with the unused high bits zero and clears the
        /// buffer; when already aligned, nothing is written.
        /// </summary>
        internal void AlignToByte()
        {
            if (_bitCount > 0)
            {
                Stream.WriteByte((byte)_bitBuffer);
                _bitBuffer = 0u;
                _bitCount = 0;
            }
        }
    }
}

internal enum DecoderState
{
    Header = 0,
    BlockType = 1,
    StoredLength = 2,
    StoredData = 3,
    CodeLengthCounts = 4,
    CodeLengths = 5,
    Literals = 6,
    Distance = 7,
    Done = 8,
}

internal enum BlockKind
{
    Stored = 0,
    Fixed = 1,
    Dynamic = 2,
}

/// <summary>
/// A code value and its bit count; WriteCode emits the value's most significant bit first.
/// </summary>
internal struct HuffmanCode
{
    public int Code;
    public int Length;
}
