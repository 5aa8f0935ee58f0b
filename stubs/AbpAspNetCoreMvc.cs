// Stand-in for Volo.Abp.AspNetCore.Mvc (not served here).
using System;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ExceptionHandling;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    public Type LocalizationResource { get; set; }
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new AbpMvcConvention());
            options.Filters.Add(new AbpMvcConvention());
        }));
        context.Services.AddHttpContextAccessor();
    }
}

public class AbpMvcConvention : IActionModelConvention, IActionFilter
{
    public void Apply(ActionModel action)
    {
        foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && !action.Attributes.Any(a => a is HttpGetAttribute or HttpDeleteAttribute)))
        {
            parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
        }
    }

    public void OnActionExecuting(ActionExecutingContext context)
    {
        if (!context.ModelState.IsValid)
        {
            context.Result = new BadRequestObjectResult(context.ModelState);
        }
    }

    public void OnActionExecuted(ActionExecutedContext context)
    {
        // Only exceptions with IHasHttpStatusCode are handled, and the body is just the message;
        // ABP's own exception filter handles other exceptions too and writes a structured error
        // object.
        if (context.Exception is IHasHttpStatusCode status)
        {
            context.Result = new ObjectResult(context.Exception.Message) { StatusCode = status.HttpStatusCode };
            context.ExceptionHandled = true;
        }
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
    {
        if (mvcBuilder.PartManager.ApplicationParts.All(p => p.Name != assembly.GetName().Name))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }
    }
}
