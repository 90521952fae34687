using System;

namespace FENSALIX.Common.Vehicle
{
    /// <summary>
    /// Describes a stanard vehicle model, which has a code and description.
    /// </summary>
    public sealed class StandardVehicleModel
    {
        /// <summary>
        /// Constructor for the <see cref="StandardVehicleModel"/> Value Object type.
        /// </summary>
        public StandardVehicleModel()
        {
        }

        /// <summary>
        /// Constructor for the <see cref="StandardVehicleModel"/> Value Object type.
        /// </summary>
        /// <param name="code">The model code.</param>
        /// <param name="description">The model description.</param>
        public StandardVehicleModel(string code, string description)
        {
            // The setters are private, so code and description are fixed once the model is
            // constructed. The parameterless constructor leaves both null, and they stay null.
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Gets the model code.
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Gets the model description.
        /// </summary>
        public string Description { get; private set; }
    }
}
