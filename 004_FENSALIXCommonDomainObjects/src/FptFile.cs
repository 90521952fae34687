/*
 * Loads an fpt memo stream into chunks keyed by starting block number. The header supplies the
 * block size and the block count, and each chunk absorbs the following blocks while its declared
 * length exceeds what it already holds.
 */
using System;
using System.IO;
using System.Collections.Generic;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// This class represents a DbIII Memo file
    /// </summary>
    public class FptFile {

        #region Constants, Static Variables, and Instance Variables

        private FptHeaderBlock _header;
        private List<FptChunkBlock> _data;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FptFile"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public FptFile(Stream stream) {
            _header = new FptHeaderBlock(stream);

            _data = new List<FptChunkBlock>();

            bool hasOverflow     = false;
            int  overflowCounter = 0;
            FptChunkBlock dataChunk = null;

            // Blocks 1 through NextAvailableBlock - 1 are read. The loop runs only when
            // NextAvailableBlock is above 1, which is also when FptHeaderBlock skips its 504
            // padding bytes.
            for (int currentBlockIndex = 1; currentBlockIndex < _header.NextAvailableBlock; currentBlockIndex++) {
                if (hasOverflow == false) {
                    dataChunk = new FptChunkBlock(stream, _header.BlockSize, currentBlockIndex);
                    // Example: a block size of 64 gives MaxDataLength 56. A Length of 150 leaves
                    // 94, so two more blocks are appended (94 → 30 → -34).
                    overflowCounter = dataChunk.Length - dataChunk.MaxDataLength;
                    _data.Add(dataChunk);

                    if (overflowCounter > 0) {
                        hasOverflow = true;
                    }
                }
                else {
                    ByteBlock overflowBlock = new ByteBlock(stream, _header.BlockSize);
                    // Overflow blocks contribute all BlockSize bytes as text, because the 8-byte
                    // chunk prefix exists only in a chunk's first block.
                    string subdata = ByteArrayUtility.ReadString(overflowBlock.Data, 0, _header.BlockSize, false, true);
                    dataChunk.Value += subdata;
                    overflowCounter -= _header.BlockSize;

                    if (overflowCounter <= 0)
                    {
                        hasOverflow = false;
                    }
                }
            }
        }
        #endregion


        #region Properties
        public FptHeaderBlock Header
        {
            get { return _header;}
        }
        #endregion


        #region Indexers
        /// <summary>
        /// A block number that falls inside an overflow run, or past the last block, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string Data(int block) {
            foreach (FptChunkBlock chunk in _data) {
                if (chunk.BlockIndex == block) {
                    return chunk.ToString();
                }
            }
            throw new IndexOutOfRangeException();
        }
        #endregion
    }
}
