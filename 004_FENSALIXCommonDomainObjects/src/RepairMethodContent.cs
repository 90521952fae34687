/*
 * Content sections number 1 to 6, and content types run without gaps from 1 to 35, mixing explicit
 * anchors with implicit increments.
 */
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	public enum RepairMethodContentSection
	{
		Body = 1, Sect, Weld, Info, Mech, DTC
	}

	public enum RepairMethodContentType
	{
		/// <summary>
		/// Each explicit value equals what incrementing gives; inserting a member after
		/// SectioningServiceProcedures would make WeldedPanelServiceProcedures 3, the same value as
		/// BodyServiceProcedures.
		/// </summary>
		SectioningServiceProcedures = 1,
		WeldedPanelServiceProcedures,
		BodyServiceProcedures = 3,
		FrameServiceProcedures,

		TechnicalServiceBulletinsDatabase = 5,
		AirbagPrecautions,
		MaintenanceLampReset,
		ComputerRelearn,
		ComponentLocationsDatabase,

		HybridServiceData = 10,
		TirePressureMonitoringSystem,

		CoolingSystem = 12,
		CoolingSystemAirBleedProcedure,
		SteeringAndSuspension,
		TireSpecifications,
		WiringDiagrams,
		InteriorPanels,
		ElectronicStabilityControls,
		VehicleRideHeightSpecifications,
		WheelAlignmentSpecifications,
		WheelAlignmentProcedures,
		DiagnosticTroubleCodes,

		GeneralWeldingProcedures = 23,
		ACHeatingCC,
		ActiveSuspension,
		Battery,
		CabinAir,
		DrivelineUJoint,
		EngineManagement,
		EngineService,
		FuelFilter,
		RadiatorHose,
		SerpentineBelt,
		StarterAlternator,
		TimingBelt
	}
}
