namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Represents a header which can be used to look up vehicle options in the data store.  
	/// BodyStyle and Engine may be included alongside Year, Make and Model.
	/// </summary>
	/// <seealso cref="IVehicleHeader"/>
	public interface IVehicleHeaderFull : IVehicleHeader
	{
		/// <summary>
		/// Gets the name of the body style.
		/// </summary>
		/// <value>The name of the body style.</value>
		string BodyStyleName { get; }
		
		/// <summary>
		/// Gets the name of the engine.
		/// </summary>
		/// <value>The name of the engine.</value>
		string EngineName { get; }
	}
}
