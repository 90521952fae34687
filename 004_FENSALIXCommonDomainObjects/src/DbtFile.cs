/*
 * Loads a dbt memo stream into chunks keyed by their starting block number so memo cells can fetch
 * their text. The header block is read first. Each following 512-byte block either starts a new
 * chunk or, while a chunk's declared length still exceeds what it holds, is appended to that
 * chunk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// This class represents a DbIII Memo file.
    /// </summary>
    public class DbtFile {

        #region Constants, Static Variables, and Instance Variables

        private DbtHeaderBlock _header;
        private List<DbtChunkBlock> _data;
        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DbtFile"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public DbtFile(Stream stream) {
            _data = new List<DbtChunkBlock>();
            _header = new DbtHeaderBlock(stream);

            bool hasOverflow     = false;
            int  overflowCounter = 0;
            DbtChunkBlock dataChunk     = null;
            int currentBlockIndex = 0;
            while (!StreamUtility.IsAtEof(stream)) {
                // The counter advances for overflow blocks too, so a chunk's BlockIndex stays
                // equal to its real block position in the file.
                currentBlockIndex++;
                if (hasOverflow == false) {
                    dataChunk    = new DbtChunkBlock(stream, currentBlockIndex);
                    // Example: a Length of 1200 gives 1200 - 8 - 504 = 688. The next two blocks
                    // are appended (688 → 176 → -336), so that chunk spans three blocks.
                    overflowCounter = dataChunk.Length - 8 - dataChunk.MaxDataLength;
                    _data.Add(dataChunk);

                    if (overflowCounter > 0) {
                        hasOverflow = true;
                    }
                } else {
                    ByteBlock overflowBlock = new ByteBlock(stream, 512);
                    string subdata = ByteArrayUtility.ReadString(overflowBlock.Data, 0, 512, false, true);
                    dataChunk.Value += subdata;
                    overflowCounter -= 512;

                    if (overflowCounter <= 0) {
                        hasOverflow = false;
                    }
                }
            }
        }

        #endregion

        #region Properties
        public DbtHeaderBlock Header { get { return _header; } }
        #endregion

        #region Indexers

        /// <summary>
        /// Linear search for a chunk starting at the given block; a block number inside an overflow
        /// run has no chunk and throws IndexOutOfRangeException.
        /// </summary>
        public string Data(int block) {
            foreach (DbtChunkBlock chunk in _data) {
                if (chunk.BlockIndex == block) {
                    return chunk.ToString();
                }
            }
            throw new IndexOutOfRangeException();
        }
        #endregion
    }
}
