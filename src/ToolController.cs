/*
 * Base controller for this service's API controllers, making ToolResource their localization
 * resource.
 */
using QuaviNia.XTime.Tool.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.Tool;

/* Inherit your controllers from this class.
 */
public abstract class ToolController : AbpControllerBase
{
    protected ToolController()
    {
        LocalizationResource = typeof(ToolResource);
    }
}
