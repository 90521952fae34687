namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Second administrative record (ad2) of the EMS 2.01 documents. It carries the same owner,
	/// claimant, inspection and repair facility columns as the 2.6 record, and reads and writes
	/// the same ad2 XML.
	/// </summary>
	public class Ems201AdministrationTwo : Ems26AdministrationTwo
	{
	}
}
