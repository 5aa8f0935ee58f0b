/*
 * ABP module that plugs this assembly's controllers into ASP.NET Core MVC and sets up the tool
 * localization resource. It depends on the application contracts module, which supplies the
 * service interfaces the controllers call, and on ABP's MVC module.
 */
using Localization.Resources.AbpUi;
using QuaviNia.XTime.Tool.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.Tool;

[DependsOn(
    typeof(ToolApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class ToolHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this, MVC would not find the controllers defined in this assembly; the
            // IfNotExists form keeps the assembly from being added twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(ToolHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Makes ToolResource inherit AbpUiResource, so missing keys resolve from the shared UI
            // texts.
            options.Resources
                .Get<ToolResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
