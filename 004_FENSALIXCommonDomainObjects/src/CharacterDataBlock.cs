using System.IO;


namespace FENSALIX.Common.DomainObjects {

    /// <summary>
    /// A character field adds no parsing of its own. Its text is the StringValue that DataBlock
    /// decodes once over the whole field width.
    /// </summary>
    public class CharacterDataBlock : DataBlock {
        #region Inputs

        #region Constants, Static Variables and Instance Variables


        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CharacterDataBlock"/> class.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="fieldLength">Length of the field.</param>
        public CharacterDataBlock(Stream inputStream, int fieldLength) : base(inputStream, FieldType.Character, fieldLength) {}
        #endregion


        #region Properties

        #endregion
        #endregion


        #region Outputs
        #region Serialized values

        #endregion
        #endregion
    }

}
