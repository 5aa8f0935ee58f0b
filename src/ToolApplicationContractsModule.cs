/*
 * Declares an empty ABP module that ToolApplicationModule depends on.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Tool;

public class ToolApplicationContractsModule : AbpModule
{
}
