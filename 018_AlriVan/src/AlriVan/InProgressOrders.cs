/*
 * Flattens one order response into a single row of strings holding member, vehicle, repair
 * service, cost and status fields, plus the account ID from the app settings. From copies each
 * source value and turns a null into an empty string, so most columns come out empty rather than
 * null. In the shown code, From is the only place that builds a row. InProgressOrders2 extends
 * this row with two more columns and repeats the same mapping.
 */
namespace AlriVan
{
    using System;
    using ELVIREN.MeldaZa.Core;
    using ELVIREN.MeldaZa.Data.Requests;
    using ELVIREN.MeldaZa.Data.Responses;

    public class InProgressOrders : IRspUpdateMatchRequest, IInsertRspForUpdateRequest
    {
        public string Date { get; set; }

        public string MemberNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Year { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Vin { get; set; }

        public string Odometer { get; set; }

        public string color { get; set; }

        public string Trim { get; set; }

        public string RoNumber { get; set; }

        public string ServiceCategory { get; set; }

        public string ServiceSubCategory { get; set; }

        public string InvoiceTotal { get; set; }

        public string AAAMemberDiscount { get; set; }

        public string Total { get; set; }

        public string BigId { get; set; }

        public string UserId { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Member, Vehicle, RepairService and Status are dereferenced without a null check, so the
        /// response must carry all four objects. Only their leaf values may be null.
        /// </summary>
        public static InProgressOrders From(RspOrderResponse order)
        {
            // RepairCost is parsed as a double using the current culture. A null or non-numeric
            // value fails the parse and leaves totalCost at 0, so InvoiceTotal becomes "0". For
            // example, where '.' is the decimal separator, "125.50" parses to 125.5 and is written
            // back as "125.5".
            double.TryParse(order.RepairCost, out var totalCost);

            // Date uses the round-trip "O" format and is empty when LastUpdatedTime is null.
            // TotalCost and RepairDiscount are copied as text, unlike the re-formatted
            // InvoiceTotal. A null Status.Status still yields a single space, because
            // concatenating null adds nothing.
            return new InProgressOrders
            {
                Date = order.LastUpdatedTime?.ToString("O") ?? string.Empty,
                MemberNumber = order.Member.MemberNumber ?? string.Empty,
                FirstName = order.Member.FirstName ?? string.Empty,
                LastName = order.Member.LastName ?? string.Empty,
                Phone = order.Member.PhoneNumber ?? string.Empty,
                Email = order.Member.Email ?? string.Empty,
                Year = order.Vehicle.Year ?? string.Empty,
                Make = order.Vehicle.Make ?? string.Empty,
                Model = order.Vehicle.Model ?? string.Empty,
                Vin = order.Vehicle.Vin ?? string.Empty,
                Odometer = order.Vehicle.Odometer ?? string.Empty,
                color = order.Vehicle.Color ?? string.Empty,
                Trim = order.Vehicle.Trim ?? string.Empty,
                RoNumber = order.OrderNumber ?? string.Empty,
                ServiceCategory = order.RepairService.Category ?? string.Empty,
                ServiceSubCategory = order.RepairService.SubCategory ?? string.Empty,
                InvoiceTotal = totalCost.ToString() ?? string.Empty,
                AAAMemberDiscount = order.RepairDiscount ?? string.Empty,
                Total = order.TotalCost ?? string.Empty,
                BigId = AlriVanSettings.Instance.AccountID,
                UserId = $"https://rsp.national.aaa.com/app/orders/{order.OrderID}",
                Status = " " + order.Status.Status,  // this way excel will identify it as string
                Type = order.Type ?? string.Empty,
            };
        }
    }
}
