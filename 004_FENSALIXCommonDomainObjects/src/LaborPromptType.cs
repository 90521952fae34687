using System.ComponentModel;


namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Available values for labor prompting.
	/// </summary>
	/// <remarks>
	/// NOTE: Do not convert to abstraction. This type needs to be available to the CIECA format classes.
	/// </remarks>
	public enum LaborPromptType : int
	{
		/// <summary>
		/// Always prompt labor type.
		/// </summary>
		[Description("Always Prompt")]
		AlwaysPrompt = 1,

		/// <summary>
		/// Do not prompt labor type, just add the labor line with no additional operations.
		/// </summary>
		[Description("Do Not Prompt")]
		DoNotPrompt = 2,

		/// <summary>
		/// Always add an additional clear coat operation in addtion to the labor line with no prompting.
		/// </summary>
		[Description("Add with Clear Coat")]
		AddWithClearCoat = 3,

		/// <summary>
		/// Always add an additional protective coating operation in addtion to the labor line with no prompting.
		/// </summary>
		[Description("Add without Clear Coat")]
		AddWithoutClearCoat = 4,

		/// <summary>
		/// Always add an additional age related operation in addtion to the labor line with no prompting.
		/// </summary>
		[Description("Add without Prompt")]
		AddWithoutPrompt = 5,

        /// <summary>
        /// Always prompt labor type, but default to notifying the user that they will have the option to select an additional clear coat at the end of the estimate.
        /// </summary>
        [Description("Prompt Defaults to \"Yes\"")]
        YesDefault = 6,

        /// <summary>
        /// Always prompt labor type, but default to notifying the user that they will not have the option to select an additional clear coat at the end of the estimate.
        /// </summary>
        [Description("Prompt Defaults to \"No\"")]
        NoDefault = 7
    }
}
