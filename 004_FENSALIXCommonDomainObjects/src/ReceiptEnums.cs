/*
 * Receipt enums pairing values with Description display labels; some start at 0, so their default
 * is a real member, and others start at 1, leaving zero unnamed.
 */
using System;
using System.ComponentModel;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Starts at 0, so an unset value reads as Deposit.
	/// </summary>
	public enum ReceiptCategory
	{
		[Description("Receipt (Deposit)")]
		Deposit,
		[Description("Receipt (Non-deposit)")]
		NonDeposit,
		[Description("Adjustment")]
		Adjustment,
	}

	public enum ReceiptDepositStatus
	{
		[Description("Do Not Deposit")]
		DoNotDeposit,
		[Description("Deposited")]
		Deposited,
		[Description("Not Deposited")]
		NotDeposited
	}

	public enum ReceiptSource
	{
		[Description("Customer")]
		Customer = 1,
		[Description("Insurance")]
		Insurance
	}

	/// <summary>
	/// Void displays as Voided; zero names no status.
	/// </summary>
	public enum ReceiptStatus
	{
		[Description("Complete")]
		Complete = 1,
		[Description("Voided")]
		Void
	}

	public enum ReceiptPaymentMethod
	{
		[Description("Check")]
		Check,
		[Description("Cash")]
		Cash,
		[Description("Credit Card")]
		CreditCard
	}

	/// <summary>
	/// Success is 0 and unlabeled; every failure member has a label.
	/// </summary>
	public enum ReceiptImportItemResult
	{
		Success,
		[Description("Repair order not found")]
		RepairOrderNotFound,
		[Description("Multiple matches")]
		MultipleMatches,
		[Description("Invalid data")]
		InvalidData,
		[Description("Potential duplicate receipt")]
		PotentialDuplicateReceipt,
		[Description(@"Negative receipt")]
		NegativeReceipt,
		[Description(@"Exceeds maximum receipt amount")]
		ExceedsMaxReceiptAmount,
		/// <summary>
		/// The 20-character limit appears only in this label; no length check lives here.
		/// </summary>
		[Description(@"Check number greater than 20 characters")]
		CheckNumberExceedsMaxLength,
	}

	public enum ReceiptImportType
	{
		StateFarm
	}
}
