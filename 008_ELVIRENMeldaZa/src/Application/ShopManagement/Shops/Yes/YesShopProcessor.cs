/*
 * Yes-family processor that reuses the base query flow and changes only how the surviving columns
 * are written. Eight numeric columns, matched case-insensitively, are wrapped as STR(col) as col,
 * so they come back as text under their own names. Any other column passes through trimmed. The
 * base filters by schema first, so only columns the table has get wrapped; for example, "IN_MILES,
 * name" becomes "STR(in_miles) as in_miles, name".
 */
using System;
using Serilog;
using ELVIREN.MeldaZa.Application.ShopManagement.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using System.Collections.Generic;
using System.Linq;
using ELVIREN.MeldaZa.Application.ShopManagement.Abstractions;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Shops.Yes
{
    public class YesShopProcessor : BaseShopProcessor
	{
		/// <summary>
		/// Reports YesSoftware even when fetched under one of the alias keys registered for this
		/// type.
		/// </summary>
		public override SMSApp SupportedApp => SMSApp.YesSoftware;

		protected override string TransformColumns(IEnumerable<string> columns, string tableName)
		{
			var transformedColumns = new List<string>();

			foreach (var column in columns)
			{
				var safeColumn = column.Trim();
				if (string.Equals(safeColumn, "in_miles", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(in_miles) as in_miles");
				else if (string.Equals(safeColumn, "esttotal", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(esttotal) as esttotal");
				else if (string.Equals(safeColumn, "total", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(total) as total");
				else if (string.Equals(safeColumn, "tot_cost", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(tot_cost) as tot_cost");
				else if (string.Equals(safeColumn, "tot_hours", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(tot_hours) as tot_hours");
				else if (string.Equals(safeColumn, "bal_due", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(bal_due) as bal_due");
				else if (string.Equals(safeColumn, "serv_id", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(serv_id) as serv_id");
				else if (string.Equals(safeColumn, "totlabhr", StringComparison.OrdinalIgnoreCase))
					transformedColumns.Add("STR(totlabhr) as totlabhr");
				else
					transformedColumns.Add(safeColumn);
			}

			return string.Join(", ", transformedColumns);
		}
    }
}
