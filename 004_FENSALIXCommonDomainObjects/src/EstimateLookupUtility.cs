namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides some methods to perform various conversion commonly used 
	/// when dealing with lookup objects.
	/// </summary>
	/// <remarks>
	/// Mainly used during XML de/serialization.
	/// </remarks>
	public static class EstimateLookupUtility
	{
		/// <summary>
		/// Indicates whether or not this charge is to be considered 
		/// appearanced related.
		/// </summary>
		/// <param name="chargeType">
		/// The type of charge to inspect.
		/// </param>
		/// <returns>
		/// True if charge type is appearance related, false otherwise.
		/// </returns>
		public static bool IsAppearanceAllow(ChargeType chargeType)
		{
			// Only AA counts as appearance related; every other charge type gives false.
			return (chargeType == ChargeType.AA);
		}

		/// <summary>
		/// Indicates whether or not this charge is to be considered 
		/// a betterment.
		/// </summary>
		/// <param name="chargeType">
		/// The type of charge to inspect.
		/// </param>
		/// <returns>
		/// True if charge type is a betterment, false otherwise.
		/// </returns>
		public static bool IsBetterment(ChargeType chargeType)
		{
			return (chargeType == ChargeType.OTBE);
		}

		/// <summary>
		/// Indicates whether or not this additional cost type is to be 
		/// considered appearanced related.
		/// </summary>
		/// <param name="addtionalCostType">
		/// The type of additional cost to inspect.
		/// </param>
		/// <returns>
		/// True if additional cost is appearance related, false otherwise.
		/// </returns>
		public static bool IsAppearanceAllow(AdditionalCostType addtionalCostType)
		{
			// The additional cost overload matches OTAA alone, which is a different code from the
			// charge type version.
			return (addtionalCostType == AdditionalCostType.OTAA);
		}

		/// <summary>
		/// Indicates whether or not this additional cost type is to be 
		/// considered hazardous waste related.
		/// </summary>
		/// <param name="additionalCostType">
		/// The type of additional cost to inspect.
		/// </param>
		/// <returns>
		/// True if additional cost is hazardous waste related, false otherwise.
		/// </returns>
		public static bool IsHazardousWaste(AdditionalCostType additionalCostType)
		{
			return (additionalCostType == AdditionalCostType.MAHW);
		}

		/// <summary>
		/// Indicates whether or not this additional cost type is to be 
		/// considered storage related.
		/// </summary>
		/// <param name="additionalCostType">
		/// The type of additional cost to inspect.
		/// </param>
		/// <returns>
		/// True if additional cost is storage related, false otherwise.
		/// </returns>
		public static bool IsStorage(AdditionalCostType additionalCostType)
		{
			return (additionalCostType == AdditionalCostType.OTST);
		}

		/// <summary>
		/// Indicates whether or not this additional cost type is to be 
		/// considered towing related.
		/// </summary>
		/// <param name="additionalCostType">
		/// The type of additional cost to inspect.
		/// </param>
		/// <returns>
		/// True if additional cost is towing related, false otherwise.
		/// </returns>
		public static bool IsTowing(AdditionalCostType additionalCostType)
		{
			return (additionalCostType == AdditionalCostType.OTTW);
		}

		/// <summary>
		/// Indicates whether or not this labor type is to be considered 
		/// refinish related.
		/// </summary>
		/// <param name="laborType">
		/// The type of labor to inspect.
		/// </param>
		/// <returns>
		/// True if labor type is refinish related, false otherwise.
		/// </returns>
		public static bool IsRefinish(LaborType laborType)
		{
			return (laborType == LaborType.LAR);
		}
		
		/// <summary>
		/// Indicates whether or not this material type is to be 
		/// considered paint related.
		/// </summary>
		/// <param name="materialType">
		/// The type of material to inspect.
		/// </param>
		/// <returns>
		/// True if material type is paint related, false otherwise.
		/// </returns>
		public static bool IsPaint(MaterialType materialType)
		{
			// Four material types count as paint, and the blend type MABL is one of them, so
			// IsPaint(GetBlendMaterialType()) is true.
			return (
				((materialType == MaterialType.MAPA) ||
				(materialType == MaterialType.MA2S) ||
				(materialType == MaterialType.MA3S) ||
				(materialType == MaterialType.MABL)));
		}

		/// <summary>
		/// Indicates whether or not this part or operation is to be 
		/// considered sublet related.
		/// </summary>
		/// <param name="partType">
		/// The type of part to inspect.
		/// </param>
		/// <param name="operationType">
		/// The type of operation to inspect.
		/// </param>
		/// <returns>
		/// True if part type or operation type is sublet related, false otherwise.
		/// </returns>
		public static bool IsSublet(PartType partType, OperationType operationType)
		{
			// True when either argument matches, so a sublet part paired with any operation, or
			// any part with a sublet operation, gives true.
			return ((partType == PartType.PAS) || (operationType == OperationType.OP16));
		}

		/// <summary>
		/// Indicates whether or not this part is to be considered 
		/// sublet related.
		/// </summary>
		/// <param name="partType">
		/// The type of part to inspect.
		/// </param>
		/// <returns>
		/// True if part type is sublet related, false otherwise.
		/// </returns>
		public static bool IsSubletPart(PartType partType)
		{
			// Uses the same code that GetSubletType returns, and the two must stay in step.
			return (partType == PartType.PAS);
		}

		/// <summary>
		/// Indicates whether or not this operation is to be considered 
		/// sublet related.
		/// </summary>
		/// <param name="operationType">
		/// The type of operation to inspect.
		/// </param>
		/// <returns>
		/// True if operation type is sublet related, false otherwise.
		/// </returns>
		public static bool IsSubletOperation(OperationType operationType)
		{
			// Uses the same operation code that IsSublet checks.
			return (operationType == OperationType.OP16);
		}

		/// <summary>
		/// Returns the correct <see cref="PartType" /> value for a sublet part.
		/// </summary>
		/// <returns>
		/// The sublet part type.
		/// </returns>
		public static PartType GetSubletType()
		{
			// Gives PAS, the value IsSubletPart and IsSublet test for.
			return PartType.PAS;
		}

		/// <summary>
		/// Returns the correct <see cref="LaborType" /> value for a refinish labor.
		/// </summary>
		/// <returns>
		/// The refinish labor type.
		/// </returns>
		public static LaborType GetRefinishType()
		{
			// Gives LAR, so IsRefinish(GetRefinishType()) is true.
			return LaborType.LAR;
		}

		/// <summary>
		/// Returns the correct <see cref="MaterialType" /> value for a paint material type.
		/// </summary>
		/// <returns>
		/// The paint material type.
		/// </returns>
		public static MaterialType GetPaintMaterialType()
		{
			// Gives MAPA, one of the four codes IsPaint accepts.
			return MaterialType.MAPA;
		}

		/// <summary>
		/// Returns the correct <see cref="MaterialType" /> value for a blend material type.
		/// </summary>
		/// <returns>
		/// The blend material type.
		/// </returns>
		public static MaterialType GetBlendMaterialType()
		{
			return MaterialType.MABL;
		}

		/// <summary>
		/// Returns the correct <see cref="ChargeType" /> value for a betterment charge type.
		/// </summary>
		/// <returns>
		/// The betterment charge type.
		/// </returns>
		public static ChargeType GetBettermentType()
		{
			// Gives OTBE, the value IsBetterment tests for.
			return ChargeType.OTBE;
		}
	}
}
