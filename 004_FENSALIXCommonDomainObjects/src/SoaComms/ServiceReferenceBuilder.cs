/*
 * Builds HTTP references for service messages on one fixed host. Each path has the form service
 * name, then the bound component values in order, then an optional unique suffix. Two static
 * helpers take such a reference apart again. Each BindByPosition call overwrites the path on the
 * shared UriBuilder, so the Uri property reflects only the most recent bind.
 */
using System;
using System.Text;

namespace FENSALIX.Common.DomainObjects.SoaComms
{
    public class ServiceReferenceBuilder
    {
        /// <summary>
        /// Every reference built here uses this host with the http scheme.
        /// </summary>
        private const string DEFAULT_SERVICE_HOST = "services.portal.example";

        private readonly UriBuilder _internalBuilder;

        private readonly string _serviceName;

        private readonly UniqueReferenceForm _uniqueForm;

        private readonly string[] _componentNames;

        /// <summary>
        /// Return a bare Message Type (one component) 
        /// from a Reference (all components).
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static string GetMessageType (Uri reference)
        {
            return reference.Segments[1].TrimEnd('/');
        }

        /// <summary>
        /// Returns the path course and unique information of 
        /// the reference ignoring the host and message type.
        /// This is the useful path information in a comms reference.
        /// 
        /// e.g. http://services.portal.example/valuescope/PEK8537A84AC9450DB128F65FB70C1403E/7109005213290810216
        /// 
        /// would return: /PEK8537A84AC9450DB128F65FB70C1403E/7109005213290810216
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static string GetReferencePath (Uri reference)
        {
            // For "/valuescope/A/B" the first segment "valuescope/" has length 11, and
            // Substring(11) leaves "/A/B".
            return reference.PathAndQuery.Substring(reference.Segments[1].Length);
        }

        public ServiceReferenceBuilder(string serviceName, UniqueReferenceForm uniqueForm, params string [] componentNames)
        {
            // The builder lives for the whole instance. Only its Path changes later.
            _internalBuilder = new UriBuilder(Uri.UriSchemeHttp, DEFAULT_SERVICE_HOST);
            _serviceName = serviceName;
            _uniqueForm = uniqueForm;
            _componentNames = componentNames;
        }

        public Uri Uri
        {
            get { return _internalBuilder.Uri; }
        }

        public Uri BindByPosition(params object[] values)
        {
            // The number of values must equal the number of component names. For names a, b, c and
            // one value, the exception's first argument joins the unsupplied names "b,c".
            if (values.Length != _componentNames.Length)
            {
                throw new ArgumentNullException(String.Join(",", _componentNames, values.Length, _componentNames.Length - values.Length), "Missing parameters: ");
            }

            var builder = new StringBuilder(_serviceName);

            foreach (var item in values)
            {
                builder.Append('/');
                // Each value is appended through its ToString form, in the order given.
                builder.Append(item);
            }

            switch (_uniqueForm)
            {
                // Guid adds a fresh random GUID. With service "svc", values "X" and 7, the path
                // becomes "svc/X/7/" followed by the GUID.
                case UniqueReferenceForm.Guid:
                    builder.Append('/');
                    builder.Append(Guid.NewGuid());
                    break;
                case UniqueReferenceForm.Timestamp:
                    builder.Append('/');
                    // Timestamp adds the local clock's tick count as the final segment.
                    builder.Append(DateTime.Now.Ticks);
                    break;
                case UniqueReferenceForm.AlreadyUnique:
                    break;
                default:
                    // Any UniqueReferenceForm value not handled above is refused.
                    throw new InvalidOperationException();
            }
            _internalBuilder.Path = builder.ToString();
            return _internalBuilder.Uri;
        }

        protected static string GetFieldValue(string url, int posFieldFromLast)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            // Scanning starts by moving left from the last character, so the last character itself
            // is never tested as a separator.
            int position = url.Length - 1;
            int separatorsFound = 0;
            while (separatorsFound < posFieldFromLast)
            {
                position--;
                if (url[position] == '/')
                {
                    separatorsFound++;
                }
            }
            // For "…/svc/a/b" with posFieldFromLast 1, the scan stops on the slash before "b".
            // Reading then starts at "a" and walks left to the next slash.
            int index = position - 1;
            var builder = new StringBuilder();
            while (true)
            {
                char ch = url[index];
                if (ch == '/')
                {
                    break;
                }
                builder.Append(ch);
                index--;
            }
            string reversedField = builder.ToString();
            var fieldBuilder = new StringBuilder();
            // Characters were collected right to left, so they are reversed here to restore the
            // field's order.
            for (position = reversedField.Length - 1; position >= 0; position--)
            {
                fieldBuilder.Append(reversedField[position]);
            }
            return fieldBuilder.ToString();
        }
    }
}
