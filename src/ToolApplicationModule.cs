/*
 * Registers the EF Core context on SQLite with the Default connection string and, when the
 * application starts, creates the database and its tables if they are absent; ToolDbContext
 * exposes the tool and record tables.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Tool.Tool;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Tool;

[DependsOn(typeof(ToolApplicationContractsModule))]
public class ToolApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<ToolDbContext>(options =>
            options.UseSqlite(context.Services.GetConfiguration()["ConnectionStrings:Default"]));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // The context is registered as scoped, so it is resolved from a scope made and disposed
        // here.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<ToolDbContext>().Database.EnsureCreated();
    }
}

public class ToolDbContext(DbContextOptions<ToolDbContext> options) : DbContext(options)
{
    public DbSet<Tools> Tools { get; set; }

    public DbSet<RecordDatas> RecordDatas { get; set; }
}
