/*
 * Builds the same flattened order row as InProgressOrders.From, with two extra columns, MemberId
 * and AddedToRSP, taken as given from the caller. The inherited columns are filled by a copy of
 * the base mapping, so a change to one mapping has to be repeated in the other to keep the two row
 * types alike.
 */
namespace AlriVan
{
    using System;

    using ELVIREN.MeldaZa.Core;
    using ELVIREN.MeldaZa.Data.Responses;

    public class InProgressOrders2 : InProgressOrders
    {
        public string MemberId { get; set; }

        public int AddedToRSP { get; set; }

        /// <summary>
        /// memeberId and addedToRsp are stored unchecked, so a null memeberId stays null, unlike
        /// the other string columns. Calling InProgressOrders2.From with only the order binds to
        /// the inherited one-argument From, which returns a plain InProgressOrders.
        /// </summary>
        public static InProgressOrders2 From(RspOrderResponse order, string memeberId, int addedToRsp)
        {
            // As in the base mapping, a failed parse leaves totalCost at 0 and InvoiceTotal reads
            // "0". Member, Vehicle, RepairService and Status must be non-null here too.
            double.TryParse(order.RepairCost, out var totalCost);

            return new InProgressOrders2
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
                MemberId = memeberId,
                AddedToRSP = addedToRsp
            };
        }
    }
}
