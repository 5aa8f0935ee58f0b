using HeaderSignIn;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool;
using Volo.Abp;
using Volo.Abp.Modularity;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<ToolHttpApiHostModule>();
builder.Services.AddHeaderSignIn();

var app = builder.Build();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
app.Run();

[DependsOn(typeof(ToolHttpApiModule))]
public class ToolHttpApiHostModule : AbpModule
{
}
