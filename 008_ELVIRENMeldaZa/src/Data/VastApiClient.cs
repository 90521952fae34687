/*
 * Wraps a VAST REST API over RestSharp with Newtonsoft JSON. Each call builds a request, lets the
 * shared client attach credentials through VastAuthenticator, logs status and body, and returns
 * the deserialized data or the success flag. The search-or-create helpers chain a search call with
 * a matching rule and fall back to a create call when nothing matches. Appointment creation
 * retries across bays 1 to 3 on HTTP 409. Work types and slots are fetched once and kept in static
 * fields, so every instance in the process reuses the first list it loads.
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Data.Dtos.VastAPI;
using ELVIREN.MeldaZa.Data.Models;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog.Context;

namespace ELVIREN.MeldaZa.Data;

public class VastApiClient
{
    private Serilog.ILogger Log { get; } = Serilog.Log.ForContext<VastApiClient>();

    /// <summary>
    /// Bay numbers that CreateAppointment may switch to after a conflict, tried in this order.
    /// </summary>
    private string[] AvailableBays { get; } = new[] { "1", "2", "3" };
    private IRestClient Client { get; }

    public VastApiClient(string url, string jwtToken, string storeNumber, string acaIdent, string apiKey)
    {
        // One client serves all calls, so cookies set by the server persist across requests. The
        // certificate callback accepts a server only when the TLS check reports no policy errors.
        Client = new RestClient(url)
        {
            CookieContainer = new CookieContainer(),
            RemoteCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None,
            UserAgent = "CarSide VAST",
            ThrowOnAnyError = true,
        };
        Client.UseNewtonsoftJson();
        // The store number is left-padded with zeros to four characters, so "12" is sent as
        // "0012".
        Client.Authenticator = new VastAuthenticator(jwtToken, storeNumber.PadLeft(4, '0'), acaIdent, apiKey);
    }

    public bool TestConnection()
    {
        // Reachability probe: any successful status from /MAMInfo counts as connected, and the
        // body is only logged.
        var request = new RestRequest($"/MAMInfo");
        Log.Debug("Testing connection");
        var response = Client.Get(request);
        Log.Debug("Test connection. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.IsSuccessful;
    }

    public AppointmentReadDto GetAppointmentById(string companyId, string id)
    {
        // The pushed properties tag every log line in this method and are removed when the using
        // scope ends.
        using var _ = LogContext.PushProperty(nameof(companyId), companyId);
        using var __ = LogContext.PushProperty(nameof(id), id);
        var request = new RestRequest($"/Appointments");
        request.AddQueryParameter("CompanyNumber", companyId);
        request.AddQueryParameter("WorkOrderNumber", id);
        Log.Debug("Getting appointment");
        var response = Client.Get<AppointmentReadDto>(request);
        Log.Debug("Get appointment. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.Data;
    }

    public AppointmentReadDto? CreateAppointment(AppointmentCreateDtoNew item)
    {
        // The item is serialized into the log context before the loop, so the logged slot is the
        // one the caller first asked for.
        using var _ = LogContext.PushProperty(nameof(item), JsonConvert.SerializeObject(item));

        var request = new RestRequest("/Appointments").AddJsonBody(item);
        var apptResponse = Client.Post<AppointmentReadDto>(request);
        // Records each bay already tried, starting with the caller's own choice, so that a bay is
        // never retried.
        var bayNumbers = new List<string>();
        bayNumbers.Add(item.AssignedSlotNumber);
        // Repeats only while the server answers 409 Conflict. Example: a request for "2" that
        // conflicts tries "1", then "3"; if "3" also conflicts, no bay is left and the loop stops.
        while (true)
        {
            if (apptResponse.StatusCode != HttpStatusCode.Conflict)
            {
                break;
            }

            // Except removes the tried bays, and FirstOrDefault returns null once all three are
            // used, which ends the loop.
            var bayNumber = AvailableBays.Except(bayNumbers).FirstOrDefault();
            if (string.IsNullOrEmpty(bayNumber))
            {
                break;
            }
            //in conflic and has open bay so trying another bay
            item.AssignedSlotNumber = bayNumber;
            bayNumbers.Add(bayNumber);

            // A new request is built because the body must carry the updated slot number.
            request = new RestRequest("/Appointments").AddJsonBody(item);
            apptResponse = Client.Post<AppointmentReadDto>(request);
        }
        Log.Debug("Create appointment. Status: {0}, Content: {1}", apptResponse.StatusCode, apptResponse.Content);
        // Returns the data of the final attempt, whatever its status was.
        return apptResponse.Data;
    }

    public bool UpdateAppointment(AppointmentUpdateDto item)
    {
        using var _ = LogContext.PushProperty(nameof(item), JsonConvert.SerializeObject(item));
        var request = new RestRequest($"/Appointments");
        request.AddJsonBody(item);
        Log.Debug("Updating appointment");
        var response = Client.Put(request);
        Log.Debug("Update appointment. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.IsSuccessful;
    }

    public bool DeleteAppointment(string companyId, string id)
    {
        using var _ = LogContext.PushProperty(nameof(companyId), companyId);
        using var __ = LogContext.PushProperty(nameof(id), id);
        var request = new RestRequest($"/Appointments");
        request.AddQueryParameter("CompanyNumber", companyId);
        request.AddQueryParameter("WorkOrderNumber", id);
        var response = Client.Delete(request);
        Log.Debug("Delete appointment. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.IsSuccessful;
    }

    public VehicleReadDto[]? SearchVehicle(VehicleCreateDto item)
    {
        var request = new RestRequest($"/VehicleSearch");
        // Only the company and customer numbers go into the search body; the other vehicle fields
        // are used afterwards to pick a match.
        var payload = new
        {
            CompanyNumber = item.CompanyNumber,
            CustomerNumber = item.CustomerNumber,
        };
        request.AddJsonBody(payload);
        var response = Client.Post<VehicleReadDto[]>(request);
        Log.Debug("Search Vehicle. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.Data;
    }

    public VehicleReadDto? SearchOrCreatedVehicle(VehicleCreateDto item)
    {
        var vehicles = SearchVehicle(item);
        // The first returned vehicle that AreSame judges equal is reused; a null or empty result
        // set leads to CreateVehicle.
        var vehicle = vehicles?.FirstOrDefault(x => x.AreSame(item));
        return vehicle ?? CreateVehicle(item);
    }

    public CustomerReadDto[]? SearchCustomer(CustomerCreateDto item)
    {
        Log.Debug("Searching customer by last name: {0}", item.CustomerLastName);
        var request = new RestRequest($"/Customer");
        // The first name is sent only when no last name is given; when a last name exists, it is
        // the only filter. With both names empty, the request carries no filter.
        if (!string.IsNullOrEmpty(item.CustomerFirstName) && string.IsNullOrEmpty(item.CustomerLastName))
        {
            request.AddQueryParameter("FirstName", item.CustomerFirstName);
        }
        if (!string.IsNullOrEmpty(item.CustomerLastName))
        {
            request.AddQueryParameter("LastName", item.CustomerLastName);
        }
        var response = Client.Get<CustomerReadDto[]>(request);
        Log.Debug("Search customer. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.Data;
    }

    public CustomerReadDto? SearchOrCreatedCustomer(CustomerCreateDto item)
    {
        Log.Debug("Searching for customer. Detail: {0}", JsonConvert.SerializeObject(item));
        var items = SearchCustomer(item);
        // FindBestMatch returns null for no result or no scoring candidate, and in that case a new
        // customer is posted.
        var customer = FindBestMatch(items, item);
        if (customer == null)
        {
            Log.Debug("Customer not found so creating new customer.");
            return CreateCustomer(item);
        }
        return customer;
    }

    /// <summary>
    /// Scores each candidate against the requested customer and keeps the highest score. A matching
    /// member number gives 6. The name tiers then assign rather than add: first, last, email and
    /// phone give 5, first, last and phone give 4, first, last and email give 3, last and phone
    /// give 2, last and email give 1. So a member-number hit keeps 6 only when no name tier
    /// matches.
    /// </summary>
    public CustomerReadDto? FindBestMatch(CustomerReadDto[]? items, CustomerCreateDto create)
    {
        if (items == null || items.Length == 0)
        {
            return null;
        }
        CustomerReadDto? bestMatch = null;
        // Starting at zero means a candidate that matches nothing is never returned.
        var bestMatchWeight = 0;
        foreach (var item in items)
        {
            // Null entries in the returned array are logged and skipped rather than scored.
            if (item == null)
            {
                Log.Debug("Null item in the array");
                continue;
            }

            var weight = 0;

            if (AreEqual(item.MemberNumber, create.MemberNumber))
            {
                weight = 6;
            }

            if (AreEqual(item.CustomerFirstName, create.CustomerFirstName)
                && AreEqual(item.CustomerLastName, create.CustomerLastName)
                && AreEqual(item.CustomerEmailAddress, create.CustomerEmailAddress)
                && item.HasSamePhoneNumber(create)
                )
            {
                weight = 5;
            }
            //first,last name, and phone same
            else if (AreEqual(item.CustomerFirstName, create.CustomerFirstName)
                && AreEqual(item.CustomerLastName, create.CustomerLastName)
                && item.HasSamePhoneNumber(create))
            {
                weight = 4;
            }
            // first,last name, and email are same
            else if (AreEqual(item.CustomerFirstName, create.CustomerFirstName)
                && AreEqual(item.CustomerLastName, create.CustomerLastName)
                && AreEqual(item.CustomerEmailAddress, create.CustomerEmailAddress))
            {
                weight = 3;
            }
            //last name and phone match
            else if (AreEqual(item.CustomerLastName, create.CustomerLastName) && item.HasSamePhoneNumber(create))
            {
                weight = 2;
            }
            //last name and email match
            else if (AreEqual(item.CustomerLastName, create.CustomerLastName)
                && AreEqual(item.CustomerEmailAddress, create.CustomerEmailAddress))
            {
                weight = 1;
            }
            // The comparison is strictly greater, so on a tie the earliest candidate in the array
            // is kept.
            if (weight > bestMatchWeight)
            {
                bestMatch = item;
                bestMatchWeight = weight;
            }
        }
        Log.Debug("Best match found. Weight: {weight}. Customer Number: {number}", bestMatchWeight, bestMatch?.CustomerNumber);
        return bestMatch;
    }

    /// <summary>
    /// A blank or whitespace value on the returned side never matches, so two empty fields don't
    /// count as equal. Otherwise the comparison ignores case: "smith" equals "SMITH".
    /// </summary>
    private bool AreEqual(string a, string b)
    {
        if (string.IsNullOrWhiteSpace(a))
        {
            return false;
        }
        return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    public CustomerReadDto? CreateCustomer(CustomerCreateDto customer)
    {
        // Customer creation is a POST to /CustomerUpdate, and the created record comes back as the
        // response data.
        var request = new RestRequest($"/CustomerUpdate");
        request.AddJsonBody(customer);
        var response = Client.Post<CustomerReadDto>(request);
        Log.Debug("Create customer. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.Data;
    }

    public VehicleReadDto? CreateVehicle(VehicleCreateDto vehicle)
    {
        // Vehicle creation is likewise a POST to /VehicleUpdate that returns the created record.
        var request = new RestRequest($"/VehicleUpdate");
        request.AddJsonBody(vehicle);
        var response = Client.Post<VehicleReadDto>(request);
        Log.Debug("Create vehicle. Status: {0}, Content: {1}", response.StatusCode, response.Content);
        return response.Data;
    }

    /// <summary>
    /// Static cache of the default work type, shared by all instances and never refreshed once set.
    /// </summary>
    private static WorkTypeReadDto? _workType;

    /// <summary>
    /// Static cache of the full work-type list used for lookups by name; it is shared in the same
    /// way.
    /// </summary>
    private static WorkTypeReadDto[]? _workTypes;

    /// <summary>
    /// pick the one named "LOF Services" or else the first one
    /// </summary>
    public WorkTypeReadDto? GetAppointmentWorkTypeCached()
    {
        // The list is fetched only while the cache is empty; a case-insensitive "LOF Services"
        // entry is preferred.
        if (_workType == null)
        {
            var items = GetAppointmentWorkTypes();
            _workType = items.FirstOrDefault(x => string.Equals(x.Description, "LOF Services", StringComparison.OrdinalIgnoreCase));
            if (_workType == null)
            {
                _workType = items.First();
            }
        }
        return _workType;
    }

    public WorkTypeReadDto? GetAppointmentWorkTypeCached(string name)
    {
        // The whole list is loaded once; later lookups only scan it by description, ignoring case,
        // and return null when no name matches.
        if (_workTypes == null)
        {
            _workTypes = GetAppointmentWorkTypes();
        }
        return _workTypes.FirstOrDefault(x => string.Equals(x.Description, name, StringComparison.OrdinalIgnoreCase));
    }

    public WorkTypeReadDto? GetWorkTypeByServiceDesired(string serviceDesired)
    {
        // The count of commas in the request sets the appointment length. Example: "Oil, Tires"
        // has one comma and maps to "ONLINE 90", while three services ("a, b, c") map to "ONLINE
        // 120".
        var count = serviceDesired.Count(x => x == ',');

        return count switch
        {
            0 => GetAppointmentWorkTypeCached("ONLINE 60"),
            1 => GetAppointmentWorkTypeCached("ONLINE 90"),
            _ => GetAppointmentWorkTypeCached("ONLINE 120")
        };
    }

    /// <summary>
    /// Fetches the list live on every call; the cached lookups above call this only on first use.
    /// </summary>
    public WorkTypeReadDto[]? GetAppointmentWorkTypes()
    {
        var request = new RestRequest($"/AppointmentWorkTypes");
        var response = Client.Get<WorkTypeReadDto[]>(request);
        return response.Data;
    }

    /// <summary>
    /// Also fetches live; GetAppointmentSlot caches the result in _slots.
    /// </summary>
    public VastSlotResponse[]? GetAppointmentSlots()
    {
        var request = new RestRequest($"/AppointmentSlots");
        var response = Client.Get<VastSlotResponse[]>(request);
        return response.Data;
    }

    /// <summary>
    /// Static slot cache, filled on the first call to GetAppointmentSlot and reused by all
    /// instances.
    /// </summary>
    private static VastSlotResponse[]? _slots;

    /// <summary>
    /// Picks the slot with the lowest weight: 0 for a case-insensitive description match, then slot
    /// 4, 3, 2, 1 with weights 1 to 4, and 5 for any other slot. Each tier applies only while the
    /// weight is still higher, so within a tier the first slot wins.
    /// </summary>
    public int GetAppointmentSlot(string name)
    {
        if (_slots == null)
        {
            _slots = GetAppointmentSlots();
        }
        // Defaults: slot 4 is returned when the slot list has no entries, and 99 is above every
        // real weight.
        var output = 4;
        var weight = 99;
        // Example for "ONLINE" with slots 1, 3 and then 2 described as ONLINE: slot 1 gives weight
        // 4, slot 3 lowers it to 2, and the named slot 2 lowers it to 0, so the result is 2.
        foreach (var item in _slots)
        {
            if (weight > 0 && string.Equals(item.Description, name, StringComparison.OrdinalIgnoreCase))
            {
                weight = 0;
                output = item.SlotNumber;
            }
            else if (weight > 1 && item.SlotNumber == 4)
            {
                weight = 1;
                output = item.SlotNumber;
            }
            else if (weight > 2 && item.SlotNumber == 3)
            {
                weight = 2;
                output = item.SlotNumber;
            }
            else if (weight > 3 && item.SlotNumber == 2)
            {
                weight = 3;
                output = item.SlotNumber;
            }
            else if (weight > 4 && item.SlotNumber == 1)
            {
                weight = 4;
                output = item.SlotNumber;
            }
            else if (weight > 5)
            {
                weight = 5;
                output = item.SlotNumber;
            }
        }
        Log.Debug("Best slot match for {name} found was {output} with weight {weight}", name, output, weight);
        return output;
    }

    public int GetOnlineAppointmentSlot()
    {
        // Uses the same ranking with the description "ONLINE".
        return GetAppointmentSlot("ONLINE");
    }
}
