/*
 * Keeps features keyed by their Code, for membership tests and for XML round trips of nested
 * feature elements. The constructor or ReadXml fills the dictionary and then rebuilds the list
 * that ToArray copies. WriteXml has each feature write its own full XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace FENSALIX.Framework.Security {
	public sealed class FeatureList : XmlConvertableBase {
		public FeatureList()
			: this(xmlTagRoot: XmlTag.Root, featureList: new Feature[0]) { }


		public FeatureList(ICollection<Feature> featureList)
			: this(xmlTagRoot: XmlTag.Root, featureList: featureList) { }


		/// <summary>
		/// Features are keyed by Code, so two features with the same code make Add throw, and a
		/// null entry fails when its Code is read.
		/// </summary>
		public FeatureList(string xmlTagRoot, ICollection<Feature> featureList) {
			Asserter.AssertIsNotNull(parameterName: "featureList", value: featureList);

			// Initialize
			_xmlTagRoot = xmlTagRoot;
			_featureDictionary = new Dictionary<string, Feature>();

			// Convert to internal Dictionary
			foreach(Feature feature in featureList)
				_featureDictionary.Add(key: feature.Code, value: feature);

			// Create internal list of values
			_featureList = new List<Feature>(collection: _featureDictionary.Values);
		}


		public int Count {
			[DebuggerStepThrough]
			get {
				return _featureDictionary.Count;
			}
		}


		public bool HasFeature(string featureCode) {
			// Return if the featureCode is in the dictionary
			return _featureDictionary.ContainsKey(key: featureCode);
		}


		/// <summary>
		/// Returns a new array each time, but it holds the same Feature objects that the list
		/// holds.
		/// </summary>
		public Feature[] ToArray() {
			// Return the internal array
			return _featureList.ToArray();
		}


		#region XmlConvertableBase Overrides
		public override string XmlTagRoot {
			[DebuggerStepThrough]
			get {
				return _xmlTagRoot;
			}
		}


		public override void ReadXml(XmlReader xmlReader) {
			// The loop ends only when the reader stops on a name other than feature, so each
			// ReadFullXml call has to move it forward. A repeated code throws on Add, including a
			// code already given to the constructor.
			while(xmlReader.Name == "feature") {
				Feature feature
					= new Feature()
					;

				feature.ReadFullXml(xmlReader: xmlReader);
				_featureDictionary.Add(key: feature.Code, value: feature);
			}

			// Create internal list of values
			_featureList = new List<Feature>(collection: _featureDictionary.Values);
		}


		public override void WriteXml(XmlWriter xmlWriter) {
			foreach(Feature feature in _featureDictionary.Values) {
				// Write the feature
				feature.WriteFullXml(xmlWriter: xmlWriter);
			}
		}
		#endregion


		#region XmlTag
		internal class XmlTag {
			internal const string Root = "featureList";
		}
		#endregion


		#region Private Member Variables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _xmlTagRoot;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, Feature> _featureDictionary;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<Feature> _featureList;
		#endregion
	}
}
