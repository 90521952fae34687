using System.Net.Mail;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary/>
	public class CustomerAgeRange : IDMapBase
	{
	    /// <summary>
	    /// Gets the _xml ROOT_ TAG.
	    /// </summary>
	    /// <value>The _xml ROOT_ TAG.</value>
	    public static string XmlRootTag
	    {
	        get { return XmlTag.Root; }
	    }
        /// <summary>
        /// Gets the XML tag root
        /// </summary>
        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerAgeRange"/> class.
        /// </summary>
        public CustomerAgeRange(){ }

		/// <summary>
		/// Hides the base XmlTag so that Root resolves to this class's tag.
		/// </summary>
		private new class XmlTag :  ListConvertableBase.XmlTag
		{
			public new const string Root = "customerAgeRange";
		}
	}
}
