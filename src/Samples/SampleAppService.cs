using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace QuaviNia.XTime.Tool.Samples;

public class SampleAppService : ISampleAppService, ITransientDependency
{
    private readonly ICurrentUser _currentUser;

    public SampleAppService(ICurrentUser currentUser)
    {
        _currentUser = currentUser;
    }

    public Task<SampleDto> GetAsync()
    {
        return Task.FromResult(new SampleDto { UserId = _currentUser.Id });
    }
}
