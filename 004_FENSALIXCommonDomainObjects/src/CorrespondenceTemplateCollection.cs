/*
 * A List of CorrespondenceTemplate that adds no members of its own.
 */
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
	public class CorrespondenceTemplateCollection : List<CorrespondenceTemplate>
	{
	}
}
