/*
 * End-to-end tests that host the app in memory on a fresh SQLite file and drive it over HTTP. Call
 * signs in through the X-User-Id and X-Permissions headers, asserts the status and parses
 * successful JSON replies; SeedDaysAsync writes records straight to the database.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool.Tool;
using Xunit;
using static System.Net.HttpStatusCode;

namespace QuaviNia.XTime.Tool.Tests;

public class ApiTests : IDisposable
{
    private const string Tools = "api/tool/admin/tools", Records = "api/tool/app/record-datas", Days = "api/tool/app/record-day-statistics";
    /// <summary>
    /// Static, so all tests share the caller and tool ids; ToolId is never created as a tool, so it
    /// also serves as an unknown id.
    /// </summary>
    private static readonly Guid UserId = Guid.NewGuid(), ToolId = Guid.NewGuid();

    /// <summary>
    /// xUnit makes a class instance per test, so each test gets its own temp database file.
    /// </summary>
    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}"));

    public void Dispose() => _factory.Dispose();

    private async Task<JsonNode> Call(string url, object body = null, string permissions = "Tool.Admin.Tools,Tool.Admin.Tools.Create,Tool.Admin.Tools.Update", System.Net.HttpStatusCode status = OK, string method = null, string userId = null)
    {
        var request = new HttpRequestMessage(new HttpMethod(method ?? (body == null ? "GET" : "POST")), url) { Content = JsonContent.Create(body) };
        // An empty userId sends a header the handler cannot parse as a Guid, so the request is
        // anonymous.
        request.Headers.Add("X-User-Id", userId ?? UserId.ToString());
        request.Headers.Add("X-Permissions", permissions);
        var response = await _factory.CreateClient().SendAsync(request);
        Assert.Equal(status, response.StatusCode);
        var text = await response.Content.ReadAsStringAsync();
        return status == OK && text != "" ? JsonNode.Parse(text) : null;
    }

    private async Task<Guid> CreateToolAsync(string name) => (Guid)(await Call(Tools, new { name }))["id"];

    private async Task SeedDaysAsync(params int[] daysAgo)
    {
        var db = _factory.Services.CreateScope().ServiceProvider.GetRequiredService<ToolDbContext>();
        // Records get no UserId, so they belong to the empty Guid user, and skip the service's
        // tool check.
        db.RecordDatas.AddRange(daysAgo.Select(d => new RecordDatas { ToolId = ToolId, Value = 2, CreationTime = DateTime.Today.AddDays(-d) }));
        await db.SaveChangesAsync();
    }

    [Fact]
    public async Task Sample_AnswersAnyone_AuthorizedOnlySignedIn()
    {
        // Anonymous callers still get the sample with a null user id, while the authorized variant
        // answers 401.
        Assert.Null((await Call("api/Tool/sample", userId: ""))["userId"]);
        await Call("api/Tool/sample/authorized", status: Unauthorized, userId: "");
        Assert.Equal(UserId, (Guid)(await Call("api/Tool/sample/authorized"))["userId"]);
    }

    [Fact]
    public async Task AdminTools_CreateUpdatePageRead_RefuseWhatTheyMust()
    {
        // Lacking the create permission gives 403; a body without a name gives 400 from
        // validation.
        await Call(Tools, new { name = "Tea" }, "Tool.Admin.Tools", Forbidden);
        await Call(Tools, new { description = "cups" }, status: BadRequest);
        var id = await CreateToolAsync("Water");
        await CreateToolAsync("Coffee");
        await Call($"{Tools}?id={id}", new { name = "Tea" }, method: "PUT");
        Assert.Equal("Coffee", (string)(await Call($"{Tools}/page"))["items"][0]["name"]);
        Assert.Equal("Tea", (string)(await Call($"{Tools}/{id}"))["name"]);
    }

    [Fact]
    public async Task PublicTools_PageAndRead_ForAnyone()
    {
        var id = await CreateToolAsync("Water");
        await CreateToolAsync("Coffee");
        // Name order is Coffee then Water, so skipCount=1 lands on Water.
        Assert.Equal("Water", (string)(await Call("api/tool/public/tools/page?skipCount=1"))["items"][0]["name"]);
        Assert.Equal(id, (Guid)(await Call($"api/tool/public/tools/{id}"))["id"]);
        await Call($"api/tool/public/tools/{ToolId}", status: NotFound);
    }

    [Fact]
    public async Task Records_AddPageDelete_OnlyTheCallersOwn()
    {
        var toolId = await CreateToolAsync("Water");
        var otherId = Guid.NewGuid().ToString();
        // Recording against the never-created ToolId fails the tool lookup with 404.
        await Call(Records, new { toolId = ToolId }, status: NotFound);
        var own = await Call(Records, new { toolId });
        var others = await Call(Records, new { toolId }, userId: otherId);
        // Deleting another user's record still answers 200 but removes nothing, as their total of
        // 1 shows.
        await Call($"{Records}/{others["id"]}", method: "DELETE");
        Assert.Equal(1, (int)(await Call($"{Records}/page", userId: otherId))["totalCount"]);
        await Call($"{Records}/{own["id"]}", method: "DELETE");
        Assert.Equal(0, (int)(await Call($"{Records}/page"))["totalCount"]);
    }

    [Fact]
    public async Task TodayStatistics_OneRowPerHour()
    {
        var toolId = await CreateToolAsync("Water");
        foreach (var value in new[] { 250, 300 }) await Call(Records, new { toolId, value });
        var row = (await Call($"{Records}/today-statistics/{toolId}")).AsArray().Single();
        Assert.Equal((DateTime.Now.Hour, 2, 550m), ((int)row["hour"], (int)row["count"], (decimal)row["total"]));
    }

    [Fact]
    public async Task DayStatistics_OneRowPerUserToolAndDay_Filtered()
    {
        // Two records today and one yesterday give two day rows; today's comes first with count 2
        // and total 4.
        await SeedDaysAsync(0, 0, 1);
        var page = await Call($"{Days}/page");
        Assert.Equal((2, 2, 4m), ((int)page["totalCount"], (int)page["items"][0]["count"], (decimal)page["items"][0]["total"]));
        Assert.Equal(0, (int)(await Call($"{Days}/page?toolId={UserId}"))["totalCount"]);
    }

    [Fact]
    public async Task ContinuousDates_FoldConsecutiveDaysIntoRuns()
    {
        // Days 0 to 2 form one run and day 5 another; newest end first, the first run starts two
        // days ago.
        await SeedDaysAsync(5, 2, 1, 0);
        var runs = (await Call($"{Days}/page-continuous"))["items"].AsArray();
        Assert.Equal(new[] { 3, 1 }, runs.Select(r => (int)r["days"]));
        Assert.Equal(DateTime.Today.AddDays(-2), (DateTime)runs[0]["startDate"]);
    }
}
