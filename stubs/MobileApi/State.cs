// Stands in for the Mobile API server's data and rules: drivers and their sessions, the orders
// with their flags and lists, failed reasons, surveys and profile lists, all held in memory and
// loaded at start from seed.json (order days are offsets from today).
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileApi;

public class Driver
{
    public string UserName, Password, DistanceFromGeoPointAlertInMeters;
    public bool RequirePasswordUpdate, HasTermsAgreed, UpdateProfileRequested;
    public JObject Profile;
    public byte[] Image;
    public int ImageVersion;
    public List<(double Lat, double Lng, double Accuracy, DateTime At)> Positions = new();
}

public class SurveyGroup
{
    public int SurveyQuestionGroupID, ClientID;
    public string LanguageCode;
    public JArray Questions;
}

public class OrderRec
{
    public int Day;
    public string Driver;
    // Delivery window as hour offsets from the hour the server started, e.g. [-1, 2].
    public int[] Window;
    public int? SurveyGroupId;
    public JObject Order;
    public JArray Packages = new(), Notes = new(), Calls = new(), Services = new(), Attachments = new();

    [JsonIgnore] public DateTime Date;
    [JsonIgnore] public Dictionary<int, int> Answers = new();
    [JsonIgnore] public bool SurveyComplete;
    [JsonIgnore] public byte[] Signature, Proof;
    [JsonIgnore] public List<byte[]> Photos = new();
    [JsonIgnore] public string FailReasonId, FailNote;

    public int Id => (int)Order["OrderId"];
    public bool Is(string flag) => (bool?)Order[flag] ?? false;
    public void Set(string flag, bool value = true) => Order[flag] = value;
    public bool Done => Is("IsSignatureEntered") || Is("IsReturnedToStore") || Is("IsReturnedToWarehouse");

    public bool IsLate(DateTime now)
    {
        if (Done || Is("IsFailedOrder") || Is("IsCancelled") || !TimeSpan.TryParse((string)Order["DeliveryEndTime"], CultureInfo.InvariantCulture, out var end))
        {
            return false;
        }
        // An end time of 00:00 closes the window at midnight.
        return now > Date + (end == TimeSpan.Zero ? TimeSpan.FromDays(1) : end);
    }
}

public class State
{
    public string TimezoneCode, WarehouseLatitude, WarehouseLongitude;
    public List<Driver> Drivers;
    public List<OrderRec> Orders;
    public List<SurveyGroup> SurveyGroups;
    public JArray FailedReasons, Countries, StateProvs;
    public JObject AppVersion;
    [JsonIgnore] public Dictionary<string, Driver> Sessions = new();

    public static State Load(string path)
    {
        var state = JsonConvert.DeserializeObject<State>(File.ReadAllText(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        var hour = DateTime.Now.Hour;
        string At(int offset) => hour + offset <= 0 ? "00:00" : hour + offset >= 24 ? "23:59" : $"{hour + offset:00}:00";
        foreach (var o in state.Orders)
        {
            o.Date = DateTime.Today.AddDays(o.Day);
            o.Order["DeliveryDate"] = o.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            o.Order["TimezoneCode"] ??= state.TimezoneCode;
            o.Order["UseSurvey"] = o.SurveyGroupId != null;
            if (o.Window != null)
            {
                o.Order["DeliveryStartTime"] = At(o.Window[0]);
                o.Order["DeliveryEndTime"] = At(o.Window[1]);
            }
        }
        return state;
    }

    public Driver Session(string uid) => uid != null && Sessions.TryGetValue(uid, out var d) ? d : null;

    public List<OrderRec> OrdersOf(string driver, DateTime date) =>
        Orders.Where(o => o.Driver == driver && o.Date == date.Date).OrderBy(o => (int)o.Order["StopNumber"]).ToList();

    public OrderRec Find(Driver d, int? id) => Orders.FirstOrDefault(o => o.Id == id && o.Driver == d.UserName);

    public SurveyGroup Group(int? id) => SurveyGroups.FirstOrDefault(g => g.SurveyQuestionGroupID == id);

    /// <summary>The order as GetOrderList and GetOrderDetail send it, with its neighbouring stops.</summary>
    public JObject View(OrderRec o)
    {
        var day = OrdersOf(o.Driver, o.Date);
        var i = day.IndexOf(o);
        var view = (JObject)o.Order.DeepClone();
        view["PreviousOrderId"] = i > 0 ? day[i - 1].Id : 0;
        view["NextOrderId"] = i < day.Count - 1 ? day[i + 1].Id : 0;
        return view;
    }

    public JObject Counts(Driver d, DateTime date)
    {
        var day = OrdersOf(d.UserName, date);
        var loaded = day.Count(o => o.Is("IsOutForDelivery"));
        return new JObject
        {
            ["TimezoneCode"] = TimezoneCode,
            ["Total"] = day.Count,
            ["Loaded"] = loaded,
            ["NotLoaded"] = day.Count - loaded,
            ["Late"] = day.Count(o => o.IsLate(DateTime.Now)),
            ["Complete"] = day.Count(o => o.Done),
            ["FailedDelivery"] = day.Count(o => o.Is("IsFailedOrder")),
            ["Incomplete"] = day.Count(o => o.Is("IsOrderIncomplete")),
            ["WarehouseLatitude"] = WarehouseLatitude,
            ["WarehouseLongitude"] = WarehouseLongitude
        };
    }

    static string Key(string updateType) => (updateType ?? "").Replace(" ", "").ToLowerInvariant();

    static (int, string) Ok => (200, null);
    static (int, string) Conflict(string why) => (409, why);
    static (int, string) Bad(string why) => (400, why);

    /// <summary>Applies one OrderStatusUpdate: 200, or 409 / 400 with the reason it is refused.</summary>
    public (int, string) Update(OrderRec o, string type, string text, string numeric)
    {
        var key = Key(type);
        if (o.Is("IsCancelled"))
        {
            return Conflict("Order is cancelled.");
        }
        if (o.Is("IsFailedOrder") && key != "customernote")
        {
            return Conflict("Order has already failed.");
        }
        var outForDelivery = o.Is("IsOutForDelivery");
        switch (key)
        {
            case "outfordelivery":
                if (outForDelivery) return Conflict("Order is already out for delivery.");
                o.Set("IsOutForDelivery");
                o.Set("IsLoaded");
                return Ok;
            case "arrivalcalled":
            case "arrivalcallbypassed":
                if (!outForDelivery) return Conflict("Order is not out for delivery.");
                if (o.Is("IsArrivalCalled") || o.Is("IsArrivalCallBypassed")) return Conflict("Arrival call is already recorded.");
                o.Set(key == "arrivalcalled" ? "IsArrivalCalled" : "IsArrivalCallBypassed");
                return Ok;
            case "deliveryarrived":
                if (!outForDelivery) return Conflict("Order is not out for delivery.");
                if (o.Is("IsDeliveryArrived")) return Conflict("Arrival is already recorded.");
                o.Set("IsDeliveryArrived");
                return Ok;
            case "returncollected":
            case "collectreturn":
                if (!o.Is("IsReturn")) return Conflict("Order is not a return.");
                if (o.Is("IsReturnCollected")) return Conflict("Return is already collected.");
                o.Set("IsReturnCollected");
                return Ok;
            case "disclaimeragreed":
            case "disclaimerrefused":
                o.Set("IsDisclaimerAgreed", key == "disclaimeragreed");
                o.Set("IsDisclaimerRefused", key == "disclaimerrefused");
                return Ok;
            case "orderdamaged":
            case "orderundamaged":
                o.Set("IsOrderDamaged", key == "orderdamaged");
                return Ok;
            case "orderincomplete":
            case "ordercomplete":
                o.Set("IsOrderIncomplete", key == "orderincomplete");
                return Ok;
            case "customernote":
                if (string.IsNullOrWhiteSpace(text)) return Bad("Note is empty.");
                o.Notes.Add(new JObject
                {
                    ["OrderNoteId"] = Orders.SelectMany(x => x.Notes).Select(n => (int)n["OrderNoteId"]).DefaultIfEmpty(0).Max() + 1,
                    ["HasNoteAlert"] = false,
                    ["OrderNoteType"] = "Customer Note",
                    ["OrderNote"] = text.Trim()
                });
                return Ok;
            case "failedorder":
                return Fail(o, numeric, text);
            default:
                return Bad($"Unknown update type '{type}'.");
        }
    }

    (int, string) Fail(OrderRec o, string reasonId, string note)
    {
        var reason = FailedReasons.FirstOrDefault(r => (string)r["ExceptionId"] == reasonId?.Trim());
        if (reason == null) return Bad($"Unknown failed reason '{reasonId}'.");
        var name = ((string)reason["ExceptionName"]).ToLowerInvariant();
        var isReturn = o.Is("IsReturn");
        if (!o.Is("IsOutForDelivery") && (bool)reason[isReturn ? "IsOutForDeliveryRequiredReturn" : "IsOutForDeliveryRequired"])
            return Conflict("This reason needs the order out for delivery.");
        if ((name == "not loaded at store" || name == "not ready for pickup at store")
            && (isReturn || !"store".Equals((string)o.Order["SourceAddressType"], StringComparison.OrdinalIgnoreCase)))
            return Conflict("This reason is only for orders sourced from a store.");
        o.FailReasonId = reasonId.Trim();
        o.FailNote = note?.Trim();
        o.Set("IsFailedOrder");
        return Ok;
    }

    /// <summary>Applies SaveSignature's update type: 200, or 409 / 400 with the reason it is refused.</summary>
    public (int, string) Sign(OrderRec o, string type, string signer, byte[] png)
    {
        var key = Key(type);
        if (o.Is("IsCancelled") || o.Is("IsFailedOrder")) return Conflict("Order is cancelled or failed.");
        if (string.IsNullOrWhiteSpace(signer)) return Bad("Signer name is empty.");
        byte[] magic = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
        if (png == null || png.Length < 8 || !png.Take(8).SequenceEqual(magic)) return Bad("Signature must be a PNG image.");
        switch (key)
        {
            case "signatureentered":
                if (!o.Is("IsOutForDelivery")) return Conflict("Order is not out for delivery.");
                if (o.Is("IsSignatureEntered")) return Conflict("Order is already signed.");
                o.Set("IsSignatureEntered");
                break;
            case "returnedtostore":
            case "returnedtowarehouse":
                if (!o.Is("IsReturnCollected")) return Conflict("Return is not collected.");
                if (o.Is("IsReturnedToStore") || o.Is("IsReturnedToWarehouse")) return Conflict("Return is already delivered back.");
                o.Set(key == "returnedtostore" ? "IsReturnedToStore" : "IsReturnedToWarehouse");
                break;
            default:
                return Bad($"Unknown update type '{type}'.");
        }
        o.Signature = png;
        o.Order["SignerName"] = signer.Trim();
        return Ok;
    }

    /// <summary>Records a survey answer: 200, or 409 / 400 with the reason it is refused.</summary>
    public (int, string) Answer(OrderRec o, int questionId, int answer)
    {
        var group = Group(o.SurveyGroupId);
        if (group == null) return (404, "Order has no survey.");
        if (o.SurveyComplete) return Conflict("Survey is already complete.");
        var question = group.Questions.FirstOrDefault(q => (int)q["SurveyQuestionID"] == questionId);
        if (question == null) return Bad($"Question {questionId} is not in this survey.");
        var isYesNo = (string)question["SurveyQuestionResponseType"] == "Boolean";
        if (isYesNo ? answer is not (0 or 1) : answer is < 1 or > 5) return Bad($"Answer {answer} is out of range.");
        o.Answers[questionId] = answer;
        // Answering the last question completes the survey.
        if (group.Questions.Last() == question)
        {
            o.SurveyComplete = true;
            o.Set("IsSurveyCompleted");
        }
        return Ok;
    }
}
