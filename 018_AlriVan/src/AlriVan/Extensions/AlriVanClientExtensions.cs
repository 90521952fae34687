/*
 * Wraps the TakeCharge web API as extension methods on AlriVanClient, with one read and one insert
 * each for customers, vehicles, work orders, inv lines and hst lines. Each method builds a
 * RestSharp request for the resource path, adds the caller's bigId as a query parameter, and sends
 * it through the client's underlying RestSharp client. Reads deserialize the response into a list
 * of the matching model. Inserts send the whole collection as one JSON body and return the integer
 * the response deserializes to.
 */
using AlriVan.Models.TakeCharge;
using ELVIREN.MeldaZa.Data;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AlriVan.Extensions;
public static class AlriVanClientExtensions
{
    /// <summary>
    /// Sends GET /api/TakeCharge/customers with the bigId in the query string, so a bigId of "42"
    /// gives ?bigId=42. The result is whatever list the response body deserializes to.
    /// </summary>
    public static async Task<List<CustomerModel>> GetCustomersAsync(this AlriVanClient api, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/customers");
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.GetAsync<List<CustomerModel>>(rr);
    }

    /// <summary>
    /// Uses the same path as the read, so only the HTTP verb tells the server this is an insert.
    /// All items go in a single POST rather than one request per item.
    /// </summary>
    public static async Task<int> InsertCustomersAsync(this AlriVanClient api, IEnumerable<CustomerModel> items, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/customers");
        rr.AddJsonBody(items);
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.PostAsync<int>(rr);
    }

    public static async Task<List<VehicleModel>> GetVehiclesAsync(this AlriVanClient api, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/vehicles");
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.GetAsync<List<VehicleModel>>(rr);
    }

    public static async Task<int> InsertVehiclesAsync(this AlriVanClient api, IEnumerable<VehicleModel> items, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/vehicles");
        rr.AddJsonBody(items);
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.PostAsync<int>(rr);
    }

    public static async Task<List<WorkOrderModel>> GetWorkOrdersAsync(this AlriVanClient api, string bigId)
    {
        // The work order, inv lines and hst lines paths use underscored segments, unlike customers
        // and vehicles. If an endpoint is renamed, change it in both the read and the insert.
        var rr = new RestRequest("/api/TakeCharge/work_order");
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.GetAsync<List<WorkOrderModel>>(rr);
    }

    public static async Task<int> InsertWorkOrderAsync(this AlriVanClient api, IEnumerable<WorkOrderModel> items, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/work_order");
        rr.AddJsonBody(items);
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.PostAsync<int>(rr);
    }

    public static async Task<List<InvLinesModel>> GetInvLinesAsync(this AlriVanClient api, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/inv_lines");
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.GetAsync<List<InvLinesModel>>(rr);
    }

    public static async Task<int> InsertInvLinesAsync(this AlriVanClient api, IEnumerable<InvLinesModel> items, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/inv_lines");
        rr.AddJsonBody(items);
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.PostAsync<int>(rr);
    }

    public static async Task<List<HstLinesModel>> GetHstLinesAsync(this AlriVanClient api, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/hst_lines");
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.GetAsync<List<HstLinesModel>>(rr);
    }

    public static async Task<int> InsertHstLinesAsync(this AlriVanClient api, IEnumerable<HstLinesModel> items, string bigId)
    {
        var rr = new RestRequest("/api/TakeCharge/hst_lines");
        rr.AddJsonBody(items);
        rr.AddQueryParameter("bigId", bigId);
        return await api.Client.PostAsync<int>(rr);
    }
}
