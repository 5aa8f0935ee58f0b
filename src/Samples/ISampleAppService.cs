using System;
using System.Threading.Tasks;

namespace QuaviNia.XTime.Tool.Samples;

public interface ISampleAppService
{
    Task<SampleDto> GetAsync();
}

public class SampleDto
{
    public Guid? UserId { get; set; }
}
