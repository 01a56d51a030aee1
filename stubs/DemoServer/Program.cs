// Stand-in for the demo server that gftserverpath names: the calls that ApiClass makes, answered
// from the employees and customers in demodata.json, with the demo sessions kept in memory and the
// uploaded audit logs saved under uploads/.
using System.Text.Json.Nodes;

// Maps four POST routes onto data held in the process: employees are found by mobile number,
// customers by id compared as text, and replies are JSON objects with a status of success or
// failure whose property names stay as written because the naming policy is cleared.
var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "demodata.json")))!;
var employees = data["employees"]!.AsArray();
var sessions = new Dictionary<int, JsonObject>();
string uploads = Path.Combine(AppContext.BaseDirectory, "uploads");

JsonNode? Customer(JsonNode? id) => data["customers"]!.AsArray().FirstOrDefault(c => c!["id"]!.ToString() == id?.ToString());
IResult Failure(string message) => Results.Json(new { status = "failure", message });
async Task<JsonObject> Body(HttpRequest request) => JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync())!.AsObject();

app.MapPost("/service/process_the_request.php", (string ph_no) =>
{
    var employee = employees.FirstOrDefault(e => e!["mobile"]!.ToString() == ph_no);
    return employee == null
        ? Failure("No employee has the mobile number " + ph_no)
        : Results.Json(new { status = "success", id = (int)employee["id"]!, user_name = employee["user_name"]!.ToString() });
});

app.MapPost("/service/handle_json_request.php", async (HttpRequest request) =>
{
    var customer = Customer((await Body(request))["customerId"]);
    if (customer == null)
    {
        return Failure("Customer id not found");
    }
    var joint = customer["jointEmployees"]!.AsArray().Select(id => employees.First(e => (int)e!["id"]! == (int)id!)!);
    return Results.Json(new
    {
        status = "success",
        customerName = customer["name"]!.ToString(),
        jointEmployeeList = joint.Select(e => new { id = (int)e["id"]!, name = e["user_name"]!.ToString() }),
        CONTACTS = customer["contacts"]
    });
});

app.MapPost("/track_demo.php", async (string purpose, HttpRequest request) =>
{
    var body = await Body(request);
    lock (sessions)
    {
        if (purpose == "createSession")
        {
            if (Customer(body["customerId"]) == null)
            {
                return Failure("Customer id not found");
            }
            if (body["participants"] is not JsonArray { Count: > 0 })
            {
                return Failure("A demo needs at least one participant");
            }
            int sessionId = sessions.Count + 1;
            body["status"] = "started";
            sessions[sessionId] = body;
            return Results.Json(new { status = "success", sessionId });
        }
        if (purpose == "completeSession")
        {
            if (!int.TryParse(body["sessionId"]?.ToString(), out int sessionId) || !sessions.TryGetValue(sessionId, out var session))
            {
                return Failure("Session not found");
            }
            if (session["status"]!.ToString() == "completed")
            {
                return Failure("Session already completed");
            }
            session["status"] = "completed";
            session["rating"] = body["rating"]?.ToString();
            session["description"] = body["description"]?.ToString();
            session["edition"] = body["edition_name"]?.ToString();
            foreach (var rated in body["participants"]?.AsArray() ?? new JsonArray())
            {
                var participant = session["participants"]!.AsArray().FirstOrDefault(p => p!["phoneNumber"]!.ToString() == rated!["phoneNumber"]?.ToString());
                if (participant != null)
                {
                    participant["rating"] = rated!["rating"]?.ToString();
                    participant["comment"] = rated["comment"]?.ToString();
                }
            }
            return Results.Json(new { status = "success" });
        }
    }
    return Failure("Unknown purpose " + purpose);
});

app.MapPost("/file_uploader.php", async (int sessionId, HttpRequest request) =>
{
    var file = (await request.ReadFormAsync()).Files["uplTheFile"];
    lock (sessions)
    {
        if (file == null || !sessions.ContainsKey(sessionId))
        {
            return Failure("No audit file for a known session");
        }
    }
    Directory.CreateDirectory(uploads);
    using (var stream = File.Create(Path.Combine(uploads, "auditlog" + sessionId + ".csv")))
    {
        await file.CopyToAsync(stream);
    }
    return Results.Json(new { status = "success" });
});

app.Run();
