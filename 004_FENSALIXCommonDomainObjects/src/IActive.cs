namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Used to indicate that an object is active in some way. For example: a user who is active.
	/// </summary>
	public interface IActive
	{			
		/// <summary>
		/// Gets or sets an indicator for whether or not this object is active.  
		/// </summary>
		bool IsActive { get; set; }
	}
}
