/*
 * Builds and runs the web host from ABP modules, with sign-in read from request headers and
 * authorization policies made from permission names.
 */
using HeaderSignIn;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using QuaviNia.XTime.Tool;
using Volo.Abp.Modularity;

var builder = WebApplication.CreateBuilder(args);
var abp = builder.Services.AddApplication<ToolHttpApiHostModule>();
builder.Services.AddAuthentication("Header").AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>("Header", null);
builder.Services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();

var app = builder.Build();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
// Module initialization, which creates the database, must run before Run starts serving requests.
abp.Initialize(app.Services);
app.Run();

[DependsOn(typeof(ToolHttpApiModule), typeof(ToolApplicationModule))]
public class ToolHttpApiHostModule : AbpModule
{
}
