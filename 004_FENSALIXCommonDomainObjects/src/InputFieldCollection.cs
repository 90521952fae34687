/*
 * Wraps input field categories as reference data. Its last-modified stamp is the newest
 * ModifiedDateTime found on any category or on any of that category's fields.
 */
using System;
using System.Collections.Generic;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{

    [XmlSchemaVersion( 2.1 )]
    public class InputFieldCollection : ReferenceDataEntryDictWrapper<string, InputFieldCategory>
    {
        
        public InputFieldCollection()
        {
        }

        public InputFieldCollection( ICollection<InputFieldCategory> list ) : base( list, GetLastModifiedDateTime( list ) )
        {
            // Empty Constructor
        }

        /// <summary>
        /// Static because it runs in the base-constructor call, before the instance exists. An
        /// empty list, or one whose stamps are all MinValue, yields DateTime.MinValue.
        /// </summary>
        private static DateTime GetLastModifiedDateTime( ICollection<InputFieldCategory> list)
        {
            var lastModifiedDateTime = DateTime.MinValue;

            foreach( var inputFieldCategory in list )
            {
                if( inputFieldCategory.ModifiedDateTime > lastModifiedDateTime )
                    lastModifiedDateTime = inputFieldCategory.ModifiedDateTime;

                // Fields count too, so a field edited after its category still moves the stamp
                // forward.
                foreach ( var inputField in inputFieldCategory.Fields.Values )
                {
                    if (inputField.ModifiedDateTime > lastModifiedDateTime)
                        lastModifiedDateTime = inputField.ModifiedDateTime;

                }
            }
            return lastModifiedDateTime;
        }
    }
}
