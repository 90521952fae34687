/*
 * Holds one vehicle's crush record, namely induced and direct crush values for 36 zones, 18
 * contact zone values, one induced damage value per side and the accident question answers, and
 * converts it to and from XML. Each array is written as the decimal text of its elements run
 * together, the two side values as a two-character string, and the answers as their eight-letter
 * persistence code. ReadXml reads the elements in the order WriteXml writes them and fills the
 * arrays the properties currently hold, which the constructor allocates at their fixed sizes.
 */
using System.Linq;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects.VehicleCrushData
{
	public sealed class VehicleCrushData : XmlConvertableBase
	{
		private static class Constants
		{
			public const int NumberOfCrushZones = 36;
            public const int NumberOfContactZones = 18;
			/// <summary>
			/// This is the default for both induced damage sides, so a new instance writes
			/// InducedDamage as 99.
			/// </summary>
			public const int None = 9;
		}

		private static class XmlTag
		{
			public const string Root = "CrushData";
            public const string ByContactZones = "ByContactZones";
            public const string InducedZones = "InducedZones";
            public const string DirectZones = "DirectZones";
            public const string ContactZones = "ContactZones";
			public const string InducedDamage = "InducedDamage";
            public const string Answers = "Answers";
		}

		public VehicleCrushData()
		{
			// Defaults: ByContactZones true, every zone 0, both induced damage sides 9 and all
			// answers NOT_ANSWERED.
			ByContactZones = true;
            InducedCrushZones = new int[Constants.NumberOfCrushZones];
            DirectCrushZones = new int[Constants.NumberOfCrushZones];
            ContactZones = new int[Constants.NumberOfContactZones];
			InducedDamageDriversSide = Constants.None;
			InducedDamagePassengerSide = Constants.None;
            Answers = new AccidentQuestionAnswers();
		}

        public bool ByContactZones { get; set; }

        public int[] InducedCrushZones { get; set; }

        public int[] DirectCrushZones { get; set; }

        public int[] ContactZones { get; set; }

		public int InducedDamageDriversSide { get; set; }

		public int InducedDamagePassengerSide { get; set; }

        public AccidentQuestionAnswers Answers { get; set; }

		public override void ReadXml(XmlReader xmlReader)
		{
            ByContactZones = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ByContactZones);

			var shapeString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InducedZones);
			// The zone count is passed to the string check before the loop indexes the first 36
			// characters.
			Asserter.AssertIsValidString("Induced crush zones data", shapeString, Constants.NumberOfCrushZones, false);
			for (var i = 0; i < Constants.NumberOfCrushZones; i++)
			{
				// char.GetNumericValue turns '0' through '9' into 0 through 9 and returns -1 for a
				// character with no numeric value, so such a character lands in the array as -1;
				// e.g. text starting 0120 gives 0, 1, 2, 0.
				InducedCrushZones[i] = (int)char.GetNumericValue(shapeString[i]);
			}

            shapeString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DirectZones);
            Asserter.AssertIsValidString("Direct crush zones data", shapeString, Constants.NumberOfCrushZones, false);
            for (var i = 0; i < Constants.NumberOfCrushZones; i++)
            {
                DirectCrushZones[i] = (int)char.GetNumericValue(shapeString[i]);
            }

            shapeString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ContactZones);
            Asserter.AssertIsValidString("Contact zones data", shapeString, Constants.NumberOfContactZones, false);
            for (var i = 0; i < Constants.NumberOfContactZones; i++)
            {
                ContactZones[i] = (int)char.GetNumericValue(shapeString[i]);
            }

			shapeString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InducedDamage);
			Asserter.AssertIsValidString("Induced damage data", shapeString, 2, false);
			// The first character is the driver's side and the second the passenger's side,
			// matching the order WriteXml formats them in.
			InducedDamageDriversSide = (int)char.GetNumericValue(shapeString[0]);
			InducedDamagePassengerSide = (int)char.GetNumericValue(shapeString[1]);

            // Read as the eight-letter persistence code, so answers that were NOT_ANSWERED when
            // written come back as UNKNOWN.
            shapeString = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Answers);
            // Answers is parsed into the existing instance; its AllCriteriaMet is recomputed when
            // the answer status or text is asked for.
            Answers.TryParseAccidentQuestionPersistence(shapeString);

			XmlUtility.SkipToEndElement(xmlReader, XmlTag.Root);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
		    XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ByContactZones, ByContactZones); 
            
            // Aggregate appends each value's decimal text, so {0, 2, 9} becomes 029. ReadXml maps
            // one character per zone, so each value must be a single digit for the text to read
            // back into the same zones.
            var shapeString = InducedCrushZones.Aggregate(string.Empty, (current, inducedCrushZone) => string.Concat(current, inducedCrushZone));
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InducedZones, shapeString);

            shapeString = DirectCrushZones.Aggregate(string.Empty, (current, directCrushZone) => string.Concat(current, directCrushZone));
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DirectZones, shapeString);

            shapeString = ContactZones.Aggregate(string.Empty, (current, contactZone) => string.Concat(current, contactZone));
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ContactZones, shapeString);

			// Writes the driver's side digit and then the passenger's side digit, so 9 and 3
			// become 93.
			shapeString = string.Format("{0}{1}", InducedDamageDriversSide, InducedDamagePassengerSide);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InducedDamage, shapeString);

            // Stored as the eight-letter persistence code, which ReadXml parses with
            // TryParseAccidentQuestionPersistence.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Answers, Answers.ToPersistenceString());
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public object Clone()
		{
			return Copy();
		}
	}
}
