/*
 * Collects records of type T and writes them as delimited text lines, one per record, with an
 * optional header row. Column names and values come from reflection over public properties.
 * DisplayNameAttribute renames a header column, DefaultValueAttribute fills a null value and
 * DisplayFormatAttribute formats a value. Records are added with AddRecord or AddRecords and can
 * be sorted with SortRecords. They are then written with a WriteToFile overload; every overload
 * routes to the three-argument form. Records stay in the list after writing, so writing again
 * repeats them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Reflection;
using System.Text;
using FENSALIX.Framework;

namespace FENSALIX.Adapters.Accounting
{	
	public class DataRecordFile<T>
	{
		/// <summary>
		/// Placed only between fields, in both header and data lines. It does not trigger quoting,
		/// which looks only for commas.
		/// </summary>
		private readonly string _fieldSeparator;
		private const string _elementeEncapsulationCharacter = "\"";
		/// <summary>
		/// Because the list is public, callers can read or change it directly; WriteToFile and
		/// SortRecords act on whatever it holds.
		/// </summary>
		public readonly List<T> RecordDataItems;

        public DataRecordFile(string fieldSeparator)
        {
            _fieldSeparator = fieldSeparator;
            RecordDataItems = new List<T>();
        }

		public void AddRecord(T recordData)
		{
			RecordDataItems.Add(recordData);
		}

		public void AddRecords(IEnumerable<T> recordDataItems)
		{
			RecordDataItems.AddRange(recordDataItems);
		}

        public void WriteToFile(string fileName)
        {
            WriteToFile(fileName, false, false);
        }

        public void WriteToFile(string fileName, bool appendToExistingFile)
        {
            WriteToFile(fileName, appendToExistingFile, false);
        }

		public void WriteToFile(string fileName, bool appendDataIfFileExists, bool addHeaderData)
		{
			// With no records, the file is neither created nor truncated.
			if (RecordDataItems.Count == 0)
			{
				return;
			}
			// Build our data output file...
			try
			{
			    // Appending happens only when it is requested and the file already exists.
			    // Otherwise File.Create makes a new file, replacing any existing content.
			    appendDataIfFileExists = appendDataIfFileExists && File.Exists(fileName);
				// New files are written with ASCIIEncoding, while File.AppendText writes with its
				// default UTF-8 encoding.
				using (StreamWriter sw = appendDataIfFileExists ? File.AppendText(fileName) : new StreamWriter(File.Create(fileName), new ASCIIEncoding()))
				{
					// The header is skipped when appending, so an existing file never gets a
					// second header row partway through.
					if (addHeaderData && !appendDataIfFileExists)
					{
						sw.WriteLine(GetHeader(typeof(T)).ToASCII());
					}

                    foreach (T recordData in RecordDataItems)
                    {
                        sw.WriteLine(GetData(recordData).ToASCII());
                    }

					sw.Close();
				}
			}
			catch (SystemException x)
			{
				throw new FENSALIXExceptionEx("Unable to write to a file.", x) { AdditionalInfo = String.Format("Unable to write to file {0}.", fileName) };
			}
		}

		public void SortRecords()
		{
			// Sorting runs only when T implements the non-generic IComparable. Otherwise the call
			// does nothing and records keep insertion order.
			if (typeof(IComparable).IsAssignableFrom(typeof(T)))
			{
				RecordDataItems.Sort();
			}
		}

		/// <summary>
		/// Builds the header from T's declared type, in the order GetProperties returns. The first
		/// name is added before the loop so that separators go only between names; for example, A,
		/// B and C with ";" give A;B;C.
		/// </summary>
		private string GetHeader(Type type)
		{
			PropertyInfo[] properties = type.GetProperties();
			int propertyCount = properties.Length;
			if (propertyCount == 0)
			{
				return String.Empty;
			}
			StringBuilder retVal = new StringBuilder();
			int i = 0;
            PropertyInfo property = properties[i++];
            var displayNameAttribute = Attribute.GetCustomAttribute(property, typeof(DisplayNameAttribute));
            retVal.Append(displayNameAttribute == null ? property.Name : ((DisplayNameAttribute) displayNameAttribute).DisplayName);
			for (; i < propertyCount; i++)
			{
				retVal.Append(_fieldSeparator);
                property = properties[i];
                displayNameAttribute = Attribute.GetCustomAttribute(property, typeof(DisplayNameAttribute));
                retVal.Append(displayNameAttribute == null ? property.Name : ((DisplayNameAttribute)displayNameAttribute).DisplayName);
			}
			return retVal.ToString();
		}

        /// <summary>
        /// Values are read from the record's runtime type, so a subclass of T can yield more
        /// columns than the header built from T.
        /// </summary>
        private string GetData(T recordData)
        {
            PropertyInfo[] properties = recordData.GetType().GetProperties();
            int propertyCount = properties.Length;
            if (propertyCount == 0)
            {
                return String.Empty;
            }
            StringBuilder retVal = new StringBuilder();
            int i = 0;
            PropertyInfo property = properties[i++];
            object value = property.GetValue(recordData, null);
            // A null value takes the property's DefaultValueAttribute value if one exists. If not,
            // StringBuilder appends nothing and the field is left empty.
            if (value == null)
            {
                var defaultValueAttribute = Attribute.GetCustomAttribute(property, typeof (DefaultValueAttribute));
                value = defaultValueAttribute == null ? null : ((DefaultValueAttribute) defaultValueAttribute).Value;
            }
            var displayFormatAttribute = Attribute.GetCustomAttribute(property, typeof(DisplayFormatAttribute));
            if (displayFormatAttribute == null)
            {
                // Without a format, a string containing a comma is wrapped in double quotes, so
                // Smith, J becomes "Smith, J". Any other value is appended through its ToString.
                retVal.Append(value is string && value.ToString().Contains(",") ? formatElement(value.ToString()) : value);
            }
            else
            {
                // DataFormatString is used as a composite format, so it needs a {0} placeholder
                // for the value to appear.
                retVal.AppendFormat(((DisplayFormatAttribute) displayFormatAttribute).DataFormatString, value);
            }

            // The remaining properties go through the same steps, each preceded by the separator.
            for (; i < propertyCount; i++)
            {
                retVal.Append(_fieldSeparator);
                property = properties[i];
                value = property.GetValue(recordData, null);
                if (value == null)
                {
                    var defaultValueAttribute = Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
                    value = defaultValueAttribute == null ? null : ((DefaultValueAttribute)defaultValueAttribute).Value;
                }
                displayFormatAttribute = Attribute.GetCustomAttribute(property, typeof(DisplayFormatAttribute));
                if (displayFormatAttribute == null)
                {
                    retVal.Append(value is string && value.ToString().Contains(",") ? formatElement(value.ToString()) : value);
                    continue;
                }
                retVal.AppendFormat(((DisplayFormatAttribute)displayFormatAttribute).DataFormatString, value);
            }
            return retVal.ToString();
        }

		private static String formatElement(String content)
		{
			return _elementeEncapsulationCharacter + content + _elementeEncapsulationCharacter;
		}
	}
}
