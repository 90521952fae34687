namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Indicates that no application update information was found.
	/// </summary>
	public sealed class ApplicationUpdateInfoNotFound : ApplicationUpdateInfoBase
	{
		#region Constructors
			
		/// <summary>
		/// Constructor for ApplicationUpdateInfoNotFound.
		/// </summary>
		public ApplicationUpdateInfoNotFound()
			:base(false, false)
		{
		}               

		#endregion		
	}
}
