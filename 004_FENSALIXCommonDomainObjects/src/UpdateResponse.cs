using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This is the presentation base class object for responses to data update calls.
    /// If the update was successful, no data object is returned, just the result which will be UpdateResult.Success.
    /// If the update failed because the data was out of sync, that's when the latest data object is
    /// also returned.
    /// There are three pieces of information returned on a failed update:
    /// 1) The UpdateResult of the update.
    /// 2) The latest data, if there is any.
    /// 3) The last modifier and modifiedDateTime of the latest data.
    /// 
    /// This object can be used by itself (without the LatestData member) if there isn't any data to return 
    /// with it. 
    /// </summary>
    public class UpdateResponse<T> : UpdateResponseGeneral 
        where T : XmlVersionConvertableBase
    {
        #region Private Members

        /// <summary>The latest data that the client doesn't have.</summary>
        private T _latestData;

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponse()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponse(UpdateResult result)
            : this(result, default(T), null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponse(UpdateResult result, T latestData)
            : this(result, latestData, null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateResponse(UpdateResult result, T latestData, User lastModifier, DateTime? modifiedDateTime)
            : base(result, lastModifier, modifiedDateTime)
        {
            // Null latest data is allowed and means the update carried no newer data back.
            _latestData = latestData;
        }

        /// <summary>The latest data that the client doesn't have.</summary>
        public T LatestData { get { return _latestData; } }

        #endregion

        #region XmlVersionConvertable Overrides

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Base fields must be read first because they precede latestData in the written XML.
            base.ReadXml(xmlReader, versionNumber);

            // latestData
            _latestData = xmlReader.ReadOptionalVersionedElement<T>(XmlTag.LatestData, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Base elements are written before latestData; ReadXml relies on that order.
            base.WriteXml(xmlWriter, versionNumber);

            // latestData
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.LatestData, versionNumber, _latestData);
        }

        #endregion

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "updateResponse";
            public const string LatestData = "latestData";
        }
    }
}
