/*
 * An abstract base shared by the job types a session item can refer to.
 */
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
public abstract class TimecardSessionJobBase : XmlVersionConvertableBase
{
}
}
