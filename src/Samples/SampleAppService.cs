/*
 * Returns the caller's user id, read from the current-user service and wrapped in a DTO; the id is
 * null when no user is signed in.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace QuaviNia.XTime.Tool.Samples;

public interface ISampleAppService
{
    Task<SampleDto> GetAsync();
}

public class SampleDto
{
    public Guid? UserId { get; set; }
}

public class SampleAppService(ICurrentUser currentUser) : ISampleAppService, ITransientDependency
{
    public Task<SampleDto> GetAsync() => Task.FromResult(new SampleDto { UserId = currentUser.Id });
}
