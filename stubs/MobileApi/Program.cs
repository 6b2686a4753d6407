// Stands in for the company's Mobile API server (the .../webservices/MobileAPI/ service) that the
// driver app's MobileRestClient and ApiClient call: every path they use, with the same verbs,
// bodies, `sessionuid` header and JSON shapes, answered from the in-memory State (State.cs).
// Start: dotnet run --project stubs/MobileApi -- --urls http://127.0.0.1:5080 [--seed other.json]
using System.Globalization;
using MobileApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:5080");
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
var state = State.Load(builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));

IResult Json(object body, int status = 200) => Results.Content(JsonConvert.SerializeObject(body), "application/json", null, status);
IResult Msg(int status, string message) => Json(new
{
    returnMessage = message,
    returnVal = status == 200 ? 1 : 0,
    returnMessageType = status == 200 ? "Success" : "Error"
}, status);
IResult Reply((int Status, string Why) result, string done) => Msg(result.Status, result.Why ?? done);
void Log(Call c, string what) => Console.WriteLine($"{DateTime.Now:HH:mm:ss} {c.Driver?.UserName}: {what}");

// Maps one API path; every call but the open ones needs a live session in the sessionuid header.
void Api(string verbs, string path, Func<Call, IResult> handle, bool open = false) =>
    app.MapMethods("/api/" + path, verbs.Split(','), async (HttpContext http) =>
    {
        var call = await Call.ReadAsync(http);
        // A server across the network answers after some milliseconds; answering at once on this
        // machine can finish the app's request before its call returns, which no phone sees.
        await Task.Delay(5);
        lock (state)
        {
            call.Driver = state.Session(http.Request.Headers["sessionuid"]);
            return call.Driver == null && !open ? Msg(401, "Session is missing or has expired.") : handle(call);
        }
    });

IResult WithOrder(Call c, string key, Func<OrderRec, IResult> handle)
{
    var order = state.Find(c.Driver, c.Int(key));
    return order == null ? Msg(404, "Order not found.") : handle(order);
}

IResult Date(Call c, Func<DateTime, IResult> handle) =>
    DateTime.TryParse(c["deliveryDate"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var d)
        ? handle((d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d).Date)
        : Msg(400, "deliveryDate is missing or not a date.");

// Sign-in and driver.
Api("GET,POST", "Authorization", c =>
{
    var d = state.Drivers.FirstOrDefault(x => x.UserName.Equals(c["UserName"] ?? "", StringComparison.OrdinalIgnoreCase));
    if (d == null || d.Password != c["Password"] || (c["UserRoleName"] ?? "MobileDriver") != "MobileDriver")
    {
        return Json(new { returnmessage = "Invalid user name or password.", returnval = 0 });
    }
    var uid = Guid.NewGuid().ToString();
    state.Sessions[uid] = d;
    Console.WriteLine($"{DateTime.Now:HH:mm:ss} {d.UserName}: signed in, session {uid}");
    return Json(new
    {
        userId = (string)d.Profile["UserID"],
        useruid = (string)d.Profile["UserUID"],
        sessionuid = uid,
        username = d.UserName,
        timezonecode = (string)d.Profile["TimeZoneCode"],
        usertypeLevelnumber = (string)d.Profile["UserTypeLevelNumber"],
        updateprofilerequested = d.UpdateProfileRequested ? "1" : "0",
        hastermsagreed = d.HasTermsAgreed ? "True" : "False",
        usemobileappnotification = (bool)d.Profile["UseMobileAppNotification"] ? "1" : "0",
        requirepasswordupdate = d.RequirePasswordUpdate ? "1" : "0",
        distancefromgeopointalertinmeters = d.DistanceFromGeoPointAlertInMeters,
        returnmessage = "",
        returnval = 1
    });
}, open: true);

Api("POST", "UpdatePassword", c =>
{
    var password = c["UserPassword"];
    if (string.IsNullOrWhiteSpace(password) || password == c.Driver.Password)
    {
        return Json(new { returnMessage = "The new password must be set and differ from the current one.", returnVal = 0, returnMessageType = "Error" });
    }
    c.Driver.Password = password;
    c.Driver.RequirePasswordUpdate = false;
    Log(c, "password changed");
    return Msg(200, "Password updated.");
});

Api("GET", "GetCountries", c => Json(state.Countries));
Api("GET", "GetStateProvs", c => Json(state.StateProvs));
Api("GET", "GetMobileDriverAppVersionInfo", c => Json(state.AppVersion));

Api("GET", "GetUserProfile", c =>
{
    var profile = (JObject)c.Driver.Profile.DeepClone();
    profile["UserName"] = c.Driver.UserName;
    profile["hastermsagreed"] = c.Driver.HasTermsAgreed ? "True" : "False";
    profile["ImageUploaded"] = c.Driver.Image != null;
    profile["UserImageUrl"] = c.Driver.Image == null ? null : $"{c.BaseUrl}/images/users/{profile["UserUID"]}?v={c.Driver.ImageVersion}";
    return Json(new[] { profile });
});

string[] editable =
{
    "FName", "LName", "Address_1", "Address_2", "City", "StateProvCode", "PostalCode", "CountryCode", "HomePhone",
    "MobilePhone", "EmailAddress", "LanguageCode", "TimeZoneCode", "MaxLoadVolume", "MaxLoadWeight", "RouteStartTime",
    "AverageDeliveryTimeInSeconds", "AverageServiceTimeInSeconds", "UseMobileAppNotification"
};
Api("POST", "UserProfileUpdate", c =>
{
    if (c.Body is not JObject body)
    {
        return Msg(400, "Profile is missing.");
    }
    foreach (var p in body.Properties())
    {
        var key = editable.FirstOrDefault(k => k.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
        if (key != null)
        {
            c.Driver.Profile[key] = p.Value;
        }
    }
    c.Driver.UpdateProfileRequested = false;
    Log(c, "profile updated");
    return Msg(200, "Profile updated.");
});

Api("POST", "UpdateHasTermsAgreed", c =>
{
    if (c.Body?.Type != JTokenType.Boolean)
    {
        return Msg(400, "Body must be true or false.");
    }
    c.Driver.HasTermsAgreed = (bool)c.Body;
    Log(c, $"terms agreed: {c.Driver.HasTermsAgreed}");
    return Msg(200, "Updated.");
});

Api("POST", "UploadUserImage", c =>
{
    if (c.File("Photo") is not { Length: > 0 } image)
    {
        return Msg(400, "Photo is missing.");
    }
    c.Driver.Image = image;
    c.Driver.ImageVersion++;
    Log(c, $"profile image of {image.Length} bytes");
    return Msg(200, "Image uploaded.");
});

// The profile image is fetched by the app's image loader, which sends no session header.
app.MapGet("/images/users/{uid}", (string uid) =>
{
    lock (state)
    {
        var image = state.Drivers.FirstOrDefault(d => (string)d.Profile["UserUID"] == uid)?.Image;
        return image == null ? Results.NotFound() : Results.Bytes(image, image[0] == 0x89 ? "image/png" : "image/jpeg");
    }
});

Api("POST", "Gps", c =>
{
    if (!double.TryParse(c["Latitude"], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
        || !double.TryParse(c["Longitude"], NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
    {
        return Msg(400, "Latitude and Longitude must be numbers.");
    }
    double.TryParse(c["Accuracy"], NumberStyles.Float, CultureInfo.InvariantCulture, out var accuracy);
    c.Driver.Positions.Add((lat, lng, accuracy, DateTime.Now));
    Log(c, $"position {lat},{lng} ±{accuracy}");
    return Msg(200, "Position saved.");
});

// Orders.
Api("GET", "GetOrderInfo", c => Date(c, date => Json(state.Counts(c.Driver, date))));
Api("GET", "GetOrderList", c => Date(c, date => Json(state.OrdersOf(c.Driver.UserName, date).Select(state.View))));
Api("GET", "GetOrderDetail", c => WithOrder(c, "orderId", o => Json(state.View(o))));
Api("GET", "GetOrderPackagePiece", c => WithOrder(c, "orderId", o => Json(o.Packages)));
Api("GET", "GetOrderNotes", c => WithOrder(c, "orderId", o => Json(o.Notes)));
Api("GET", "GetOrderCalls", c => WithOrder(c, "orderId", o => Json(o.Calls)));
Api("GET", "GetAssemblyServiceItems", c => WithOrder(c, "orderId", o => Json(o.Services)));
Api("GET", "GetAttachments", c => WithOrder(c, "orderId", o => Json(o.Attachments)));
Api("GET", "GetFailedReasonItems", c => WithOrder(c, "OrderId", o => Json(new { Reasons = state.FailedReasons })));

Api("POST", "OrderStatusUpdate", c =>
{
    var type = c["UpdateType"];
    if (c.Int("OrderId") == 0 && type == "OutForDeliveryAllFromWarehouse")
    {
        if (!DateTime.TryParse(c["UpdateTextValue"], CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out var date))
        {
            return Msg(400, "UpdateTextValue must be the delivery date.");
        }
        var marked = state.OrdersOf(c.Driver.UserName, date)
            .Where(o => !o.Is("IsFailedOrder") && !o.Is("IsCancelled") && !o.Is("IsOutForDelivery")).ToList();
        marked.ForEach(o => { o.Set("IsOutForDelivery"); o.Set("IsLoaded"); });
        Log(c, $"{marked.Count} orders of {date:yyyy-MM-dd} out for delivery");
        return Msg(200, $"{marked.Count} orders marked out for delivery.");
    }
    return WithOrder(c, "OrderId", o =>
    {
        var result = state.Update(o, type, c["UpdateTextValue"], c["UpdateNumericValue"]);
        Log(c, $"order {o.Id} {type} '{c["UpdateTextValue"]}' {c["UpdateNumericValue"]}: {result.Item2 ?? "accepted"}");
        return Reply(result, "Order updated.");
    });
});

Api("POST", "SaveSignature", c => WithOrder(c, "OrderId", o =>
{
    var result = state.Sign(o, c["UpdateType"], c["UpdateTextValue"], c.File("Signature"));
    Log(c, $"order {o.Id} signature {c["UpdateType"]} by '{c["UpdateTextValue"]}' ({c.File("Signature")?.Length ?? 0} bytes): {result.Item2 ?? "accepted"}");
    return Reply(result, "Signature saved.");
}));

Api("POST", "EnterPhoto", c => WithOrder(c, "OrderId", o =>
{
    if (c.File("Photo") is not { Length: > 0 } photo)
    {
        return Msg(400, "Photo is missing.");
    }
    o.Photos.Add(photo);
    Log(c, $"order {o.Id} photo of {photo.Length} bytes");
    return Msg(200, "Photo saved.");
}));

Api("POST", "UploadProofOfDelivery", c => WithOrder(c, "OrderId", o =>
{
    if (o.Is("IsProofOfDeliverySubmitted"))
    {
        return Msg(409, "Order already has a proof of delivery.");
    }
    if (c.File("Photo") is not { Length: > 0 } proof)
    {
        return Msg(400, "Photo is missing.");
    }
    o.Proof = proof;
    o.Set("IsProofOfDeliverySubmitted");
    Log(c, $"order {o.Id} proof of delivery of {proof.Length} bytes");
    return Msg(200, "Proof of delivery saved.");
}));

// Surveys.
Api("GET", "GetSurvey", c => WithOrder(c, "orderId", o =>
{
    var group = state.Group(o.SurveyGroupId);
    return group == null ? Msg(404, "Order has no survey.") : Json(new[]
    {
        new
        {
            SurveyID = o.Id,
            SurveyComplete = o.SurveyComplete,
            group.SurveyQuestionGroupID,
            group.LanguageCode,
            TotalQuestionCount = group.Questions.Count,
            group.ClientID
        }
    });
}));

Api("GET", "GetSurveyQuestions", c =>
{
    var group = state.Group(c.Int("surveyQuestionGroupId"));
    return group == null ? Msg(404, "Survey not found.") : Json(group.Questions);
});

Api("POST", "SurveyQuestionUpdate", c => WithOrder(c, "SurveyId", o =>
{
    var result = state.Answer(o, c.Int("SurveyQuestionId") ?? 0, c.Int("Answer") ?? -1);
    Log(c, $"order {o.Id} survey question {c["SurveyQuestionId"]} answer {c["Answer"]}: {result.Item2 ?? (o.SurveyComplete ? "accepted, survey complete" : "accepted")}");
    return Reply(result, "Answer saved.");
}));

app.Run();

/// <summary>One request's fields (query, form or JSON object body), files and session driver.</summary>
class Call
{
    readonly Dictionary<string, string> _fields = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, byte[]> _files = new(StringComparer.OrdinalIgnoreCase);
    public JToken Body;
    public Driver Driver;
    public string BaseUrl;

    public string this[string key] => _fields.TryGetValue(key, out var v) ? v : null;
    public int? Int(string key) => int.TryParse(this[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : null;
    public byte[] File(string name) => _files.TryGetValue(name, out var v) ? v : null;

    public static async Task<Call> ReadAsync(HttpContext http)
    {
        var r = http.Request;
        var call = new Call { BaseUrl = $"{r.Scheme}://{r.Host}" };
        foreach (var q in r.Query)
        {
            call._fields[q.Key] = q.Value.ToString();
        }
        if (r.HasFormContentType)
        {
            var form = await r.ReadFormAsync();
            // The app quotes multipart part names by hand (name="\"OrderId\""), so quotes are trimmed.
            foreach (var f in form)
            {
                call._fields[f.Key.Trim('"')] = f.Value.ToString();
            }
            foreach (var file in form.Files)
            {
                using var ms = new MemoryStream();
                await file.CopyToAsync(ms);
                call._files[file.Name.Trim('"')] = ms.ToArray();
            }
        }
        else
        {
            var text = await new StreamReader(r.Body).ReadToEndAsync();
            try
            {
                call.Body = JToken.ReadFrom(new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None });
            }
            catch (JsonException)
            {
            }
            if (call.Body is JObject body)
            {
                foreach (var p in body.Properties())
                {
                    call._fields[p.Name] = p.Value.Type == JTokenType.Null ? null : p.Value.ToString();
                }
            }
        }
        return call;
    }
}
