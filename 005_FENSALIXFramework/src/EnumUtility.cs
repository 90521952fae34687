/*
 * Reads attributes attached to enum members through reflection, and converts between enum values,
 * member names, numbers and attribute texts. Each lookup takes the value's name from ToString,
 * finds the member with that name, and reads the first matching attribute. When that attribute is
 * missing, it falls back to the name (or to true for browsability). The generic helpers first
 * reject a non-enum T with ArgumentException, then walk Enum.GetValues or Enum.GetNames. Several
 * of them build their arrays through ExplicitParse, and the description lookups share the private
 * getDescription. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace FENSALIX.Framework
{
    public static class EnumUtility
    {
        // <summary>
        // Returns the "Description" attribute for the passed enum value
        // </summary>
        public static string GetDescription(this Enum enumValue)
        {
            // Delegates to the object overload of getDescription, so a value without a
            // DescriptionAttribute yields its member name.
            return getDescription(enumValue);
        }

        // <summary>
        // Returns all item descriptions for the specified type - descriptions default to the enum value name
        // </summary>
        public static string[] GetDescriptions<T>()
        {
			// The filter accepts every member, so the result holds one description per element of
			// Enum.GetValues, in that order.
			return GetDescriptions(new Func<T, bool>((o) => { return true; })); 
        }

        // <summary>
        // Returns all item descriptions for the specified type - descriptions default to the enum value name
        // </summary>        
        public static string[] GetDescriptions<T>(Func<T, bool> whereFunc)
        {
            // Nothing in the signature restricts T to enums, so a class or int type argument
            // compiles and is rejected only here at run time.
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            // For an enum T, Enum.GetValues returns an array whose element type is T, which is why
            // the cast to IEnumerable<T> succeeds.
            List<T> lst = new List<T>((IEnumerable<T>)Enum.GetValues(typeof(T)));

            // whereFunc sees typed values and only the survivors are described. For example, o =>
            // !o.Equals(default(T)) drops the member whose value is 0.
            return lst.Where(whereFunc)
                .Select(o => getDescription(o))
                .ToArray();
        }

        /// <summary>
        /// Works on any boxed enum value: ToString gives the member name, GetMember finds that
        /// member, and only the first DescriptionAttribute counts. A flags combination with no
        /// single name, such as "Read, Write", matches no member, so the ToString text itself is
        /// returned.
        /// </summary>
        private static string getDescription(object obj)
        {
            Type type = obj.GetType();

            // When two members share one value, ToString returns just one of their names, and that
            // member's attribute is the one read for both.
            System.Reflection.MemberInfo[] memInfo = type.GetMember(obj.ToString());
            if (memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return obj.ToString();
        }

        // <summary>
        // Returns the "Short Description" attribute for the passed enum value
        // </summary>
        public static string GetShortDescription(this Enum enumValue)
        {
            // Same lookup as getDescription but for ShortDescriptionAttribute. Falling back to the
            // member name lets FromShortDescription also match plain names.
            Type type = enumValue.GetType();

            System.Reflection.MemberInfo[] memInfo = type.GetMember(enumValue.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(ShortDescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((ShortDescriptionAttribute)attrs[0]).Description;
                }
            }

            return enumValue.ToString();
        }

        // <summary>
        // Returns the "Browsable" attribute for the passed enum value
        // </summary>
        public static bool IsBrowsable(this Enum enumValue)
        {
            // Members without a BrowsableAttribute count as browsable. Only an explicit
            // Browsable(false) makes this return false.
            Type type = enumValue.GetType();

            System.Reflection.MemberInfo[] memInfo = type.GetMember(enumValue.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(BrowsableAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((BrowsableAttribute)attrs[0]).Browsable;
                }
            }

            return true;
        }

        // <summary>
        // Returns the "Format" attribute for the passed enum value
        // </summary>
        public static string GetFormatSpecifier(this Enum enumValue)
        {
            // Uses GetField on the name rather than GetMember. Enum members are public static
            // fields, so for a named value both reach the same member.
            object[] attrs = enumValue.GetType().GetField(enumValue.ToString()).
                GetCustomAttributes(typeof(FormatSpecifierAttribute), false);

            if (attrs.Length > 0)
            {
                return ((FormatSpecifierAttribute)attrs[0]).Format;
            }

            // otherwise return an empty string
            return string.Empty;
        }

        // <summary>
        // Returns an "CategorizedDescription" attribute for the passed enum value
        // </summary>
        public static string GetCategorizedDescription(this Enum enumValue, string category)
        {
            // A member may carry several CategorizedDescriptionAttribute instances. The query
            // keeps those whose Category equals the argument under ordinal, case-sensitive string
            // equality, and the first one supplies the text.
            object[] attrs = enumValue.GetType().GetField(enumValue.ToString()).
                       GetCustomAttributes(typeof(CategorizedDescriptionAttribute), false);

            IEnumerable<CategorizedDescriptionAttribute> query =
                from attrib in attrs
                where ((CategorizedDescriptionAttribute)attrib).Category == category
                select (CategorizedDescriptionAttribute)attrib;

            return query.FirstOrDefault().Description;
        }

        // <summary>
        // Returns an Array containing all Enum values - this is just a shortcut
        // so that we can use our ExplicitParse method which will validate that we
        // pass in a valid enum type 'T'
        // </summary>
        public static T[] GetValues<T>()
        {
            // Goes through Enum.GetNames and ExplicitParse, so every entry comes from a defined
            // name. Names sharing a value give repeated entries: A = 1 and B = 1 yield two equal
            // elements.
            List<T> lst = new List<T>();

            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            var names = Enum.GetNames(typeof(T));
            foreach (string n in names)
                lst.Add(EnumUtility.ExplicitParse<T>(n));

            return lst.ToArray();
        }

        // <summary>
        // Returns an Array containing all Enum values that are Browsable - this is just a shortcut
        // so that we can use our ExplicitParse method which will validate that we
        // pass in a valid enum type 'T'
        // </summary>
        public static T[] GetBrowsableValues<T>()
        {
            // Applies the IsBrowsable rule per name rather than per value. With two names for one
            // value, each name's own attribute decides whether its entry is kept.
            var lst = new List<T>();
            var t = typeof(T);

            if (t.IsEnum == false)
                throw new ArgumentException(typeof(T) + " is not an Enum");

            foreach (var name in Enum.GetNames(t))
            {
                var browsableVal = true;
                var memInfo = t.GetMember(name);
                if (memInfo != null && memInfo.Length > 0)
                {
                    var attrs = memInfo[0].GetCustomAttributes(typeof(BrowsableAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                    {
                        browsableVal = ((BrowsableAttribute)attrs[0]).Browsable;
                    }
                }

                if (browsableVal)
                {
                    lst.Add(ExplicitParse<T>(name));
                }
            }

            return lst.ToArray();
        }

        /// <summary>
        /// Reads only the first System.ComponentModel.CategoryAttribute on each member and compares
        /// it ignoring case, so "Input" matches Category("INPUT"). Members without a category are
        /// never returned.
        /// </summary>
        public static T[] GetValuesForCategory<T>(String category)
        {
            var lst = new List<T>();
            Type t = typeof(T);

            if (t.IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            foreach (String s in Enum.GetNames(t))
            {
                MemberInfo[] memInfo = t.GetMember(s);
                if (memInfo != null && memInfo.Length > 0)
                {
                    object[] attrs = memInfo[0].GetCustomAttributes(typeof(CategoryAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                    {
                        if (((CategoryAttribute)attrs[0]).Category.Equals(category, StringComparison.OrdinalIgnoreCase))
                        {
                            lst.Add(ExplicitParse<T>(s));
                        }
                    }
                }
            }

            return lst.ToArray();
        }

        // <summary>
        // Returns an Array containing a KeyValuePair for each item in an enum
        // </summary>
        public static KeyValuePair<T, string>[] ToArray<T>() where T : struct
        {
            // The struct constraint only narrows T to value types, so this test is still needed to
            // reject, for example, int.
            var t = typeof(T);
            if (!t.IsEnum)
            {
                throw new ArgumentException("T must be an enum");
            }

            var values = (T[])Enum.GetValues(t);
            var nv = values.Cast<T>()
                .Select(e => new KeyValuePair<T, string>(e, getDescription(e)));

            return nv.ToArray();
        }

        /// <summary>
        /// For a string, Enum.IsDefined checks member names only, and case-sensitively. "Red"
        /// passes, while "red", "1" and "Red, Blue" end in FENSALIXException, although Enum.Parse
        /// alone would accept the last two. A null value makes IsDefined throw.
        /// </summary>
        public static T ExplicitParse<T>(string value)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            if (Enum.IsDefined(typeof(T), value) == false)
                throw new FENSALIXException("ExplicitParse(): undefined value: '" + value + "'");

            return (T)Enum.Parse(typeof(T), value);
        }

        /// <summary>
        /// Works like Parse, but returns false if the value is not a valid member (no exception thrown)
        /// </summary>
        public static bool TryParse<T>(string value, ref T result)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            if (Enum.IsDefined(typeof(T), value) == false)
                return false;

            result = (T)Enum.Parse(typeof(T), value);
            return true;
        }

        /// <summary>
        /// Matches case-sensitively against DescriptionAttribute text only. Unlike FromDescription,
        /// it never matches a bare member name, because members without the attribute are skipped.
        /// The first match in GetValues order wins, and result is unchanged when nothing matches.
        /// </summary>
        public static bool TryParseDescription<T>(string description, ref T result)
        {
            bool returnValue = false;
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            Type type = result.GetType();
            var hi = EnumUtility.GetValues<T>();
            foreach (T item in hi)
            {
                var memInfo = type.GetMember(item.ToString());
                if (memInfo != null && memInfo.Length > 0)
                {
                    object[] attrs = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

                    if (attrs != null && attrs.Length > 0)
                    {
                        var itemDescription = ((System.ComponentModel.DescriptionAttribute)attrs[0]).Description;
                        if (String.Compare(itemDescription, description, false) == 0)
                        {
                            result = item;
                            returnValue = true;
                            break;
                        }

                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Each element of Enum.GetValues is unboxed as byte, so this overload fits enums whose
        /// underlying type is byte. On a match the number is formatted and parsed back: 3 becomes
        /// "3", and Enum.Parse returns the member with value 3. Numbers with no member end in
        /// FENSALIXException.
        /// </summary>
        public static T FromValue<T>(byte value)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            foreach (byte item in Enum.GetValues(typeof(T)))
            {
                if (value == item)
                {
                    return (T)Enum.Parse(typeof(T), value.ToString());
                }
            }

            throw new FENSALIXException("ExplicitParse(): undefined value: '" + value + "'");
        }

        /// <summary>
        /// Same scheme as the byte overload, for enums whose underlying type is short.
        /// </summary>
        public static T FromValue<T>(short value)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            foreach (short item in Enum.GetValues(typeof(T)))
            {
                if (value == item)
                {
                    return (T)Enum.Parse(typeof(T), value.ToString());
                }
            }

            throw new FENSALIXException("ExplicitParse(): undefined value: '" + value + "'");
        }

        /// <summary>
        /// Same scheme again, for enums whose underlying type is int, the default for enums.
        /// </summary>
        public static T FromValue<T>(int value)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            foreach (int item in Enum.GetValues(typeof(T)))
            {
                if (value == item)
                {
                    return (T)Enum.Parse(typeof(T), value.ToString());
                }
            }

            throw new FENSALIXException("ExplicitParse(): undefined value: '" + value + "'");
        }

        /// <summary>
        /// Int-based lookup that reports a miss with false instead of an exception. foundItem is
        /// only assigned on a match.
        /// </summary>
        public static bool TryGetFromValue<T>(int value, ref T foundItem)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            foreach (int item in Enum.GetValues(typeof(T)))
            {
                if (value == item)
                {
                    foundItem = (T)Enum.Parse(typeof(T), value.ToString());
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares GetDescription output with ==, so a member without a DescriptionAttribute is
        /// found by its exact name. The first match in Enum.GetValues order is returned.
        /// </summary>
        public static T FromDescription<T>(string value)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            object item = null;
            foreach (Enum type in Enum.GetValues(typeof(T)))
            {
                if (type.GetDescription() == value)
                {
                    item = type;
                    break;
                }
            }

            return (T)item;
        }

        /// <summary>
        /// Same search as FromDescription, but against GetShortDescription, which likewise falls
        /// back to the member name.
        /// </summary>
        public static T FromShortDescription<T>(string value)
        {
            if (typeof(T).IsEnum == false)
            {
                throw new ArgumentException(typeof(T) + " is not an Enum");
            }

            object item = null;
            foreach (Enum type in Enum.GetValues(typeof(T)))
            {
                if (type.GetShortDescription() == value)
                {
                    item = type;
                    break;
                }
            }

            return (T)item;
        }

        /// <summary>
        /// Boxes o and forwards it. Overload resolution picks this generic version inside the
        /// lambdas of GetDescriptions and ToArray, where the argument is typed T.
        /// </summary>
        private static string getDescription<T>(T o)
        {
            return getDescription((object)o);
        }
    }
}
