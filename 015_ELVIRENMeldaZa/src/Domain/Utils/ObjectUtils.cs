/*
 * Copies each readable public property of the static type T onto a same-named writable property of
 * TU, matching by exact name.
 */
using System.Linq;
using System.Reflection;

namespace ELVIREN.MeldaZa.Domain.Utils
{
    public static class ObjectUtils
    {        
        public static void CopyPropertiesTo<T, TU>(this T source, TU dest)
        {
            // Uses typeof(T), not the runtime type, so properties that only a derived source type
            // declares are not copied. SetValue throws if the value's type does not fit the
            // destination property.
            var sourceProperties = typeof(T).GetProperties().Where(x => x.CanRead).ToList();
            var destProperties = typeof(TU).GetProperties().Where(x => x.CanWrite).ToList();

            foreach (var sourceProp in sourceProperties)
            {
                if (destProperties.Any(x => x.Name == sourceProp.Name))
                {
                    var p = destProperties.First(x => x.Name == sourceProp.Name);
                    if (p.CanWrite)
                    { // check if the property can be set or no.
                        p.SetValue(dest, sourceProp.GetValue(source, null), null);
                    }
                }

            }

        }
    }
}
