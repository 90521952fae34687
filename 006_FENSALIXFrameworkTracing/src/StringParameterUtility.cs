/*
 * Splits a string into key/value pairs. Parts are cut at the separator with empty parts dropped,
 * then each part is divided at the first operator occurrence and both sides trimmed.
 */
using System;
using System.Collections.Specialized;

namespace FENSALIX.Framework.Tracing
{
  internal static class StringParameterUtility
  {
    internal static NameValueCollection Parse(string input, string parameterSeperator, string parameterOperator)
    {
      NameValueCollection parameters = new NameValueCollection();

      if (String.IsNullOrEmpty(input) == false)
      {

        //Parses the initialiseData such as "View={control:=<<control>>}|Data={moduleThermo[@test='foo'].metadata:=<<data>>}
        //into unique parts should have the following delimators defined in the string:
        //              | { control:= >> } , { moduleThermo[@test='foo'].metadata:= >> }
        foreach (string part in input.Split(new string[] { parameterSeperator }, StringSplitOptions.RemoveEmptyEntries))
        {
          int index = part.IndexOf(parameterOperator);
          // index > 0 drops parts with no operator or an empty key; e.g. "a:=1|b|:=2" yields only
          // a=1.
          if (index > 0)
          {
          string key = part.Substring(0, index).Trim();
          string _value = part.Substring(index + parameterOperator.Length).Trim();

          parameters.Add(key, _value);
        }
        }
      }

      return parameters;
    }
  }
}
