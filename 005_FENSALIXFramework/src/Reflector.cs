using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections;
using System.Reflection;

namespace FENSALIX.Framework
{
	/// <summary>
	/// Static class used for object reflection using reflection in .NET
	/// </summary>
	public static class Reflector
	{
		/// <summary>
		/// Objects currently being walked on this thread, outermost first.
		/// </summary>
		[ThreadStatic]
		private static ArrayList ancestors;

		/// <summary>
		/// Records an object as being walked, unless it is already being walked further up.
		/// </summary>
		/// <param name="obj">Object about to be walked.</param>
		/// <returns>False when the object is already being walked.</returns>
		private static bool enterObject(object obj)
		{
			if (null == ancestors)
				ancestors = new ArrayList();
			foreach (object o in ancestors)
				if (object.ReferenceEquals(o, obj))
					return false;
			ancestors.Add(obj);
			return true;
		}

		#region Dump Object To String

		/// <summary>
		/// Reflects an object into a string
		/// </summary>
		/// <param name="obj">Object to dump to a string</param>
		/// <returns>The fully-reflected object string</returns>
		public static string DumpObjectToString(object obj)
		{

			// The dump never throws. Any exception appends a warning after whatever text was
			// already built.
			StringBuilder sb = new StringBuilder(500);
			
			try
			{
				if (null == obj)
				{
					sb.AppendLine("<NULL>");
					return sb.ToString();
				}
				sb.AppendLine("Object (" + obj.GetType().Name + ")");
				walkObjectGraph(ref sb, obj, 1);
			}
			catch
			{
				sb.Append("!! Exception occurred when reflecting object, this is a problem with the reflector class library and is NOT a problem with your code." + Environment.NewLine +
					"\t\t  The only this that you can do is verify that your classes are marked with the [Serializable()] attribute.");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Walks object graph reflecting each object in the graph using reflection.
		/// </summary>
		/// <param name="formattedMessage">A refrence to a string containing the assembly message.</param>
		/// <param name="obj">Object to reflect.</param>
		/// <param name="depth">Object graph level to reflect.</param>
		private static void walkObjectGraph(ref StringBuilder formattedMessage, object obj, int depth)
		{
			//
			// Null check.
			//
			if(null == obj)
				return;
			if(!enterObject(obj))
				return;
			try
			{

			//
			// Reflect as a collection.
			//
			CollectionBase colBase = obj as CollectionBase;
			// For a CollectionBase, only its items are listed, numbered from 1, and the
			// collection's own properties are not shown.
			if(null != colBase)
			{
				int i = 1;
				foreach (object listItem in colBase)
				{
					formattedMessage.Append(getTab(depth) + "Item #" + i++ + " (" + listItem.GetType().Name + ")" + Environment.NewLine);
					walkObjectGraph(ref formattedMessage, listItem, depth +1 );
				}
				
				return;
			}

			//
			// Reflect normally by looping through all the properties.
			//
			PropertyInfo [] properties = obj.GetType().GetProperties();
			// GetProperties() returns public instance and static properties, each read through its
			// getter.
			if(null == properties || properties.Length == 0)
				return;
			foreach(PropertyInfo p in properties)
			{
				if (p.GetIndexParameters().Length > 0)
					continue;
				string type = p.PropertyType.Name;
				object val = p.GetValue(obj, null);
				string name = p.Name;

				if(val == null)
					formattedMessage.Append(getTab(depth) + name + "(" + type + ") = <NULL>" + Environment.NewLine);
				else if (val.GetType().IsPrimitive || val.GetType().IsValueType || val.GetType() == typeof(System.String))
				{
					// Value types and strings print through ToString in the current culture.
					// Everything else is walked one level deeper.
					formattedMessage.Append(getTab(depth) + name + "(" + type + ") = " + val + Environment.NewLine);
				}
				else
				{
					formattedMessage.Append(getTab(depth) + name + "(" + type + ")" + Environment.NewLine);
					walkObjectGraph(ref formattedMessage, val, depth + 1);
				}
			}
			}
			finally
			{
				ancestors.RemoveAt(ancestors.Count - 1);
			}

			return;		
			
		}

		/// <summary>
		/// Gets a tab with a given depth
		/// </summary>
		/// <param name="depth">depth level of tab</param>
		/// <returns>Returns a description of the tab at the specified depth</returns>
		private static string getTab(int depth)
		{
			// Three spaces per level, e.g. depth 2 gives 6 spaces.
			return String.Empty.PadLeft(depth * 3, ' ');
		}
		#endregion
		
		#region Dump Object To Xml

		/// <summary>
		/// Reflects an object into XML for use with ActiveReports
		/// </summary>
		/// <param name="obj">Object to reflect</param>
		/// <returns>Reflected object</returns>
		public static string DumpObjectToXml(object obj)
		{
			// A null object yields "<object />" with no type name.
			StringBuilder sb = new StringBuilder(8000);
			try
			{
				if(null == obj)
				{
					sb.Append("<object />");
				}
				else
				{
					// Disposing the StringWriter does not clear sb, which still holds the XML
					// afterwards.
					using (System.IO.StringWriter sw = new StringWriter(sb))
					{
						using (XmlTextWriter xmlWriter = new XmlTextWriter(sw))
						{
							string type = obj.GetType().Name;
							xmlWriter.WriteStartElement(type);
							walkObjectGraphXml(xmlWriter, obj);
							xmlWriter.WriteEndElement();
							xmlWriter.Flush();
						}
					}
				}
			}
			catch
			{
				sb.Append("!! Exception occurred when reflecting object, this is a problem with the reflector class library and is NOT a problem with your code. The only this that you can do is verify that your classes are marked with the [Serializable()] attribute.");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Walks object graph and reflects the contents of an object using reflection.
		/// </summary>
		/// <param name="xmlWriter">XmlWriter to write data to.</param>
		/// <param name="obj">Object to reflect.</param>
		private static void walkObjectGraphXml(XmlTextWriter xmlWriter, object obj)
		{
			//
			// Null check
			//
			if(null == obj)
				return;
			if(!enterObject(obj))
				return;
			try
			{

			//
			// Reflect as a collection.
			//
			CollectionBase colBase = obj as CollectionBase;
			if(null != colBase)
			{
				int i = 1;
				foreach (object listItem in colBase)
				{
					string type = listItem.GetType().Name;
					xmlWriter.WriteStartElement(type);
					// The index attribute is 1-based, matching the text dump.
					xmlWriter.WriteAttributeString("index", (i++).ToString());
					walkObjectGraphXml(xmlWriter, listItem);
					xmlWriter.WriteEndElement();
				}
				
				return;
			}

			PropertyInfo [] properties = obj.GetType().GetProperties();
			if(null == properties || properties.Length == 0)
				return;
			foreach(PropertyInfo p in properties)
			{
				if (p.GetIndexParameters().Length > 0)
					continue;
				object val = p.GetValue(obj, null);
				string name = p.Name;

				// Every property gets an element, left empty when the value is null.
				xmlWriter.WriteStartElement(name);
				
				if(val != null)
				{
					Type t = val.GetType();
					if (t == typeof(DateTime))
					{
						// Utc mode converts local and unspecified values to UTC and keeps UTC
						// values and fractions of a second as they are.
						xmlWriter.WriteString(XmlConvert.ToString((DateTime)val, XmlDateTimeSerializationMode.Utc));
					}
					else if (t == typeof(bool))
					{
						// XmlConvert writes lowercase "true" and "false", not bool.ToString's
						// "True" and "False".
						xmlWriter.WriteString(XmlConvert.ToString((bool)val));
					}
					else if (t.IsPrimitive || t.IsValueType || (t == typeof(System.String)))
					{
						xmlWriter.WriteString(val.ToString());
					}
					else
					{
						walkObjectGraphXml(xmlWriter, val);
					}
				}

				xmlWriter.WriteEndElement();
			}
			}
			finally
			{
				ancestors.RemoveAt(ancestors.Count - 1);
			}
			return;		
		}
		#endregion
	}
}
