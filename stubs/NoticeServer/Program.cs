// Stand-in for the notice server that NoticeApp talks to (not the real one): the login API, the
// version check and the shop's notice page, all answered from data.json beside this file.
// Start: dotnet run --project stubs/NoticeServer --urls http://localhost:5080
using System.Net;
using System.Text.Json;

var data = JsonSerializer.Deserialize<NoticeData>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;
var app = WebApplication.CreateBuilder(args).Build();

// Body as LoginView posts it: {"UserName":…,"UserPass":…,"UserTypeId":…}; id "0" when no account matches.
app.MapPost("/api/login", async (HttpRequest request) =>
{
    LoginRequest? login;
    try
    {
        login = JsonSerializer.Deserialize<LoginRequest>(await new StreamReader(request.Body).ReadToEndAsync());
    }
    catch (JsonException)
    {
        return Results.BadRequest();
    }
    if (login?.UserName == null || login.UserPass == null || login.UserTypeId == null)
    {
        return Results.BadRequest();
    }
    var account = data.Accounts.FirstOrDefault(a =>
        a.UserName == login.UserName && a.UserPass == login.UserPass && a.UserTypeId == login.UserTypeId);
    return Results.Json(new { id = account?.ShopId ?? "0" });
});

app.MapPost("/api/version", () => Results.Json(new { version = data.Version }));

app.MapGet("/notice", (string? shopId) =>
{
    var account = data.Accounts.FirstOrDefault(a => a.ShopId == shopId);
    if (account == null)
    {
        return Results.NotFound();
    }
    string name = WebUtility.HtmlEncode(account.ShopName);
    return Results.Content(
        $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{name}</title></head><body><h1>{name}</h1><p>暂无新通知</p></body></html>",
        "text/html; charset=utf-8");
});

app.Run();

record Account(string UserName, string UserPass, string UserTypeId, string ShopId, string ShopName);
record NoticeData(string Version, List<Account> Accounts);
record LoginRequest(string? UserName, string? UserPass, string? UserTypeId);
