/*
 * Streams decompressed bytes from a bit-packed input that uses Huffman-coded literals and
 * back-references into a 32769-byte history window. Decompress pulls 81920-byte chunks from
 * Inflater.Read until it returns zero, writing each chunk to the output. Inflater parses a block
 * header through BitReader, then either copies stored bytes raw or decodes symbols with fixed or
 * dynamically read trees. Every emitted byte is also written to OutputWindow so later length and
 * distance pairs can copy from it. A back-reference that does not fit the caller's buffer is kept
 * in pendingLength and distance, and is finished on the next read.
 */
using System;
using System.IO;

internal sealed class Decompressor
{
    /// <summary>
    /// Output ends once Read returns zero or less, that is, after the final block has been decoded;
    /// neither stream is closed or flushed here.
    /// </summary>
    public static void Decompress(Stream input, Stream output)
    {
        byte[] buffer = new byte[81920];
        Decompressor.Inflater inflater = new Decompressor.Inflater(input);
        while (true)
        {
            int read = inflater.Read(buffer, 0, buffer.Length);
            if (read <= 0)
            {
                break;
            }
            output.Write(buffer, 0, read);
        }
    }

    /// <summary>
    /// Decodes block by block; a blockType of -1 means no block is active, so the next Read must
    /// parse a header first.
    /// </summary>
    public sealed class Inflater
    {
        private Decompressor.BitReader reader;
        private HuffmanTreeSet trees;
        /// <summary>
        /// Set from the first header bit; once true, the next header request reports end of stream
        /// instead of reading more bits.
        /// </summary>
        private bool isFinalBlock;
        /// <summary>
        /// Bytes still to copy from the current stored block.
        /// </summary>
        private int storedRemaining;
        /// <summary>
        /// Bit offsets taken from BitReader.Position at the start of the current block and after
        /// the latest header or data read.
        /// </summary>
        private long blockStartPosition;
        private long currentPosition;
        private bool endOfStream;
        /// <summary>
        /// Length still owed from a back-reference cut short by a full caller buffer; it is paired
        /// with distance.
        /// </summary>
        private int pendingLength;
        /// <summary>
        /// Becomes true when end-of-block symbol 256 is decoded, after which ReadBlockData returns
        /// zero and Read moves on to the next header.
        /// </summary>
        private bool blockFinished;
        /// <summary>
        /// Ring buffer of the most recent output bytes, the source for every back-reference copy.
        /// </summary>
        private Decompressor.OutputWindow window = new Decompressor.OutputWindow(32769);
        private int blockType = -1;
        /// <summary>
        /// Distance of the latest back-reference, reused by CopyPending when a copy resumes in a
        /// later call.
        /// </summary>
        private int distance = -1;

        public Inflater(Stream input)
        {
            reader = new Decompressor.BitReader(input);
        }

        /// <summary>
        /// Fills up to count bytes and can cross block boundaries, because a zero return from
        /// ReadBlockData ends the block and the loop reads a new header. It returns fewer than
        /// count only after end of stream, and returns zero for a zero count or once the stream has
        /// ended.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || endOfStream)
            {
                return 0;
            }
            int total = 0;
            while (total < count)
            {
                // Repeats until a header sets a non-negative block type, or until the final block
                // has already been consumed.
                while (blockType < 0 && !endOfStream)
                {
                    endOfStream = !ReadBlockHeader();
                }
                if (endOfStream)
                {
                    break;
                }
                int read = ReadBlockData(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    // Nothing more came from this block, so mark it inactive and let the next pass
                    // read a header.
                    blockType = -1;
                }
            }
            return total;
        }

        /// <summary>
        /// Returns false without reading when the previous block was marked final. Otherwise it
        /// reads one final-block bit and a four-bit type, then prepares per-type state: type 2 is a
        /// stored block whose length follows after byte alignment, type 1 uses the shared fixed
        /// trees, and type 9 reads dynamic code lengths from the stream.
        /// </summary>
        private bool ReadBlockHeader()
        {
            if (isFinalBlock)
            {
                return false;
            }
            blockStartPosition = reader.Position;
            isFinalBlock = reader.ReadBits(1) > 0;
            blockType = reader.ReadBits(4);
            if (blockType == 2)
            {
                reader.AlignToByte();
                // The stored byte count is 16 raw bits XORed with a fixed constant.
                int length = reader.ReadBits(16) ^ 37931;
                storedRemaining = length;
                trees = null;
                // A stored block has no end symbol; it ends when storedRemaining reaches zero and
                // the following ReadBlockData call returns nothing.
                blockFinished = true;
            }
            else if (blockType == 1)
            {
                trees = HuffmanTables.FixedTrees;
                blockFinished = false;
                storedRemaining = 0;
            }
            else if (blockType == 9)
            {
                HuffmanCode[] literalCodes;
                HuffmanCode[] distanceCodes;
                ReadDynamicCodes(reader, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                trees = HuffmanTables.CreateTrees(literalCodes, distanceCodes);
                blockFinished = false;
            }
            currentPosition = reader.Position;
            return true;
        }

        /// <summary>
        /// Returns the number of bytes written at offset, as the final offset minus the start.
        /// Stored blocks read raw bytes straight from the stream and mirror them into the window.
        /// Huffman blocks first finish any pending copy, then decode symbols until the buffer is
        /// full or symbol 256 ends the block.
        /// </summary>
        private int ReadBlockData(byte[] buffer, int offset, int count)
        {
            int start = offset;
            if (blockType == 2)
            {
                if (storedRemaining > 0)
                {
                    int length = Math.Min(count, storedRemaining);
                    length = reader.ReadBytes(buffer, offset, length);
                    window.Write(buffer, offset, length);
                    storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!blockFinished)
            {
                // A copy cut off in the previous call must finish before any new symbol, or the
                // output order would change.
                if (pendingLength > 0)
                {
                    CopyPending(buffer, ref offset, ref count);
                }
                if (count > 0)
                {
                    do
                    {
                        int symbol = DecodeSymbol(reader, trees.LiteralTree);
                        // Symbol 256 ends the block; bytes already written this call are still
                        // returned, and the next call returns zero so Read drops back to header
                        // parsing.
                        blockFinished = symbol == 256;
                        if (blockFinished)
                        {
                            break;
                        }
                        // Symbols below 256 are literal bytes, written to both the caller's buffer
                        // and the window.
                        if (symbol < 256)
                        {
                            buffer[offset++] = (byte)symbol;
                            window.WriteByte((byte)symbol);
                            count -= 1;
                            continue;
                        }
                        // Symbols 257 through 285 start a back-reference: the length comes from
                        // the symbol plus extra bits, and the distance comes from the distance
                        // tree. Whatever does not fit in count stays in pendingLength for the next
                        // call.
                        if (symbol <= 285)
                        {
                            int length = ReadLength(reader, symbol);
                            int copyDistance = ReadDistance(reader, trees.DistanceTree);
                            distance = copyDistance;
                            pendingLength = length;
                            CopyPending(buffer, ref offset, ref count);
                        }
                    } while (count > 0);
                }
            }
            currentPosition = reader.Position;
            return offset - start;
        }

        /// <summary>
        /// Copies min(pendingLength, count) bytes starting distance bytes back in the window, and
        /// updates count and pendingLength before copying. When the distance is shorter than the
        /// length, the fetched run repeats, and each repetition is written back to the window. For
        /// example, with distance 2, length 5 and the window ending in "ab", it fetches "ab", emits
        /// "ab" twice in the loop, then "a", giving "ababa".
        /// </summary>
        private void CopyPending(byte[] buffer, ref int offset, ref int count)
        {
            int length = Math.Min(pendingLength, count);
            byte[] data = window.GetBytes(distance, Math.Min(length, distance));
            count = count - length;
            pendingLength -= length;
            while (length > data.Length)
            {
                Array.Copy(data, 0, buffer, offset, data.Length);
                offset = offset + data.Length;
                length -= data.Length;
                window.Write(data, 0, data.Length);
            }
            Array.Copy(data, 0, buffer, offset, length);
            offset = offset + length;
            window.Write(data, 0, length);
        }

        /// <summary>
        /// Decodes and discards up to count bytes in chunks of at most 1024. It returns true only
        /// if all count bytes arrived before the stream ended; a count of zero or less returns true
        /// without reading.
        /// </summary>
        public bool Skip(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
            {
                count -= read;
            }
            return count <= 0;
        }

        /// <summary>
        /// Drains the rest of the stream by reading into a scratch buffer until Read returns zero.
        /// </summary>
        public void SkipToEnd()
        {
            byte[] buffer = new byte[1024];
            do
            {
            } while (Read(buffer, 0, 1024) > 0);
        }

        /// <summary>
        /// Walks the tree one bit at a time, taking One on a 1 bit and Zero on a 0 bit, until it
        /// reaches a leaf whose Value is the symbol.
        /// </summary>
        private static int DecodeSymbol(Decompressor.BitReader reader, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
            {
                node = reader.ReadBits(1) > 0 ? node.One : node.Zero;
            }
            return node.Value;
        }

        /// <summary>
        /// Asks HuffmanTables for the symbol's base length and extra-bit count, then adds that many
        /// raw bits to the base.
        /// </summary>
        private static int ReadLength(Decompressor.BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            HuffmanTables.GetLengthBase(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                return baseLength + reader.ReadBits(extraBits);
            }
            return baseLength;
        }

        /// <summary>
        /// Decodes a distance code, uses it as an index into DistanceBase and DistanceExtraBits,
        /// and adds any extra raw bits to the base.
        /// </summary>
        private static int ReadDistance(Decompressor.BitReader reader, HuffmanNode tree)
        {
            int code = DecodeSymbol(reader, tree);
            int baseDistance = HuffmanTables.DistanceBase[code];
            int extraBits = HuffmanTables.DistanceExtraBits[code];
            if (extraBits > 0)
            {
                int extra = reader.ReadBits(extraBits);
                return baseDistance + extra;
            }
            return baseDistance;
        }

        /// <summary>
        /// Reads the table header: 5 bits give the literal count (plus 257), 5 bits the distance
        /// count (plus 1), and 4 bits how many 3-bit code-length lengths follow (plus 4). For
        /// example, header bits 00011 give 3 + 257 = 260 literal codes. The 3-bit lengths fill
        /// slots in CodeLengthOrder's permuted order, and unread slots stay zero. They build a
        /// small tree that decodes the actual code lengths.
        /// </summary>
        private void ReadDynamicCodes(Decompressor.BitReader reader, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
        {
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = HuffmanTables.CodeLengthOrder;
            int[] codeLengthLengths = new int[19];
            for (int i = 0; i < codeLengthCount; i++)
            {
                codeLengthLengths[order[i]] = reader.ReadBits(3);
            }
            HuffmanNode codeLengthTree = HuffmanTables.CreateTree(HuffmanTables.CreateCodes(codeLengthLengths));
            // Literal and distance lengths are read as one sequence, so a repeat symbol can run
            // across the boundary between them.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);
            literalCodes = new HuffmanCode[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalCodes[i].Length = lengths[i];
            }
            HuffmanTables.AssignCodes(literalCodes);
            distanceCodes = new HuffmanCode[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceCodes[i].Length = lengths[i + literalCount];
            }
            HuffmanTables.AssignCodes(distanceCodes);
        }

        /// <summary>
        /// Decodes count code lengths. Symbols 0 to 15 are literal lengths. Symbol 16 repeats the
        /// previous length 3 to 6 times, from 2 extra bits. Symbol 17 skips 3 to 10 entries from 3
        /// bits, and 18 skips 11 to 138 from 7 bits. Skipped entries keep the array default of
        /// zero.
        /// </summary>
        private static int[] ReadCodeLengths(Decompressor.BitReader reader, HuffmanNode tree, int count)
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
                    for (int j = 0; j < repeat; j++)
                    {
                        lengths[i + j] = lengths[i - 1];
                    }
                    // Advance past the repeated entries, minus one because the for loop adds one.
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int repeat = reader.ReadBits(3) + 3;
                    i += repeat - 1;
                }
                else if (symbol == 18)
                {
                    int repeat = reader.ReadBits(7) + 11;
                    i += repeat - 1;
                }
            }
            return lengths;
        }
    }

    /// <summary>
    /// Serves bits least significant first: each new stream byte is ORed in above the bits already
    /// buffered, and bitOffset marks the next unread bit. Position counts bits consumed, including
    /// whole bytes read through ReadBytes.
    /// </summary>
    private sealed class BitReader
    {
        private uint bitBuffer;
        private int bitOffset;
        private int bitCount;
        private Stream stream;
        internal long Position;

        internal BitReader(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Pulls whole bytes until enough unread bits are buffered, then masks out count bits
        /// starting at bitOffset. It clears the buffer when every buffered bit is used, or shifts
        /// spent bits away once a byte or more is consumed. For example, with one buffered byte
        /// 0b10110100 and offset 0, ReadBits(3) returns 0b100 = 4 and the offset becomes 3.
        /// </summary>
        internal int ReadBits(int count)
        {
            Position += count;
            for (int missing = count - (bitCount - bitOffset); missing > 0; missing -= 8)
            {
                // checked makes the -1 that ReadByte returns at end of input throw
                // OverflowException instead of adding set bits.
                bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
            }
            int result = (int)(bitBuffer >> bitOffset) & ((1 << count) - 1);
            bitOffset += count;
            if (bitCount == bitOffset)
            {
                bitCount = bitOffset = 0;
                bitBuffer = 0u;
                return result;
            }
            if (bitOffset >= 8)
            {
                bitBuffer >>= bitOffset;
                bitCount -= bitOffset;
                bitOffset = 0;
            }
            return result;
        }

        /// <summary>
        /// Discards the rest of the partly read byte so the next read starts on a fresh stream
        /// byte, and adds the discarded bit count to Position.
        /// </summary>
        internal void AlignToByte()
        {
            if (bitCount != bitOffset)
            {
                Position += bitCount - bitOffset;
            }
            bitCount = bitOffset = 0;
            bitBuffer = 0u;
        }

        /// <summary>
        /// Reads bytes directly from the stream, bypassing the bit buffer, so it lines up with the
        /// bit stream only right after AlignToByte; Position grows by eight per byte read.
        /// </summary>
        internal int ReadBytes(byte[] buffer, int offset, int count)
        {
            int read = stream.Read(buffer, offset, count);
            Position += read << 3;
            return read;
        }
    }

    /// <summary>
    /// Ring buffer of recent output: position is the next write index and wraps to zero at Size,
    /// and TotalWritten counts every byte ever written.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;
        private int position;
        internal int Size;
        internal long TotalWritten;

        internal OutputWindow(int size)
        {
            Size = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            buffer[position++] = value;
            if (position >= Size)
            {
                position = 0;
            }
            TotalWritten++;
        }

        /// <summary>
        /// Copies data in, splitting it into a tail piece and a head piece when it would run past
        /// the end. For example, with Size 10, position 8 and count 5, 2 bytes go to indexes 8-9, 3
        /// go to 0-2, and position becomes 3.
        /// </summary>
        internal void Write(byte[] data, int offset, int count)
        {
            TotalWritten += count;
            // A write at least Size long keeps only its last Size bytes.
            if (count >= Size)
            {
                Array.Copy(data, offset + count - Size, buffer, 0, Size);
                position = 0;
                return;
            }
            if (position + count > Size)
            {
                int firstPart = Size - position;
                int secondPart = position + count - Size;
                Array.Copy(data, offset, buffer, position, firstPart);
                Array.Copy(data, offset + firstPart, buffer, 0, secondPart);
                position = secondPart;
                return;
            }
            Array.Copy(data, offset, buffer, position, count);
            position += count;
            if (position == Size)
            {
                position = 0;
            }
        }

        /// <summary>
        /// Returns length bytes starting distance bytes before position, wrapping to the end of the
        /// buffer when that start falls before index zero. For example, with Size 10, position 2,
        /// distance 4 and length 3, tail is 2, so indexes 8-9 are copied, then index 0. CopyPending
        /// passes a length no larger than distance, so the range never reaches past the write
        /// position.
        /// </summary>
        internal byte[] GetBytes(int distance, int length)
        {
            byte[] result = new byte[length];
            if (position >= distance)
            {
                Array.Copy(buffer, position - distance, result, 0, length);
            }
            else
            {
                int tail = distance - position;
                if (tail < length)
                {
                    Array.Copy(buffer, Size - tail, result, 0, tail);
                    Array.Copy(buffer, 0, result, tail, length - tail);
                }
                else
                {
                    Array.Copy(buffer, Size - tail, result, 0, length);
                }
            }
            return result;
        }
    }
}
