using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace QuaviNia.XTime.Tool.Tests;

public class ApiTests : IDisposable
{
    private static readonly string UserId = Guid.NewGuid().ToString();

    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>()
        .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}"));

    public void Dispose() => _factory.Dispose();

    private HttpClient Client(string userId = null, string permissions = "")
    {
        var client = _factory.CreateClient();
        if (userId != null)
        {
            client.DefaultRequestHeaders.Add("X-User-Id", userId);
            client.DefaultRequestHeaders.Add("X-Permissions", permissions);
        }
        return client;
    }

    [Fact]
    public async Task Sample_AnswersAnyone_AuthorizedOnlySignedIn()
    {
        var sample = await Client().GetFromJsonAsync<JsonElement>("api/Tool/sample");
        Assert.Equal(JsonValueKind.Null, sample.GetProperty("userId").ValueKind);
        Assert.Equal(HttpStatusCode.Unauthorized, (await Client().GetAsync("api/Tool/sample/authorized")).StatusCode);
        sample = await Client(UserId).GetFromJsonAsync<JsonElement>("api/Tool/sample/authorized");
        Assert.Equal(UserId, sample.GetProperty("userId").GetString());
    }
}
