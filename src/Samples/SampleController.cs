/*
 * Sample API under api/Tool/sample that both implements ISampleAppService and wraps an injected
 * one, so any member added to that interface must also be added here. Both endpoints return the
 * same service call.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Permissions;
using QuaviNia.XTime.Tool;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;

namespace QuaviNia.XTime.Tool.Samples
{
    [Area("tool")]
    [RemoteService(IsEnabled = true, Name = "Tool")]
    [Route("api/Tool/sample")]
    public class SampleController : ToolController, ISampleAppService
    {
        /// <summary>
        /// The service this controller delegates to, even though the controller implements the same
        /// interface itself.
        /// </summary>
        private readonly ISampleAppService _sampleAppService;


        public SampleController(ISampleAppService sampleAppService)
        {
            _sampleAppService = sampleAppService;
        }

        [HttpGet]
        public async Task<SampleDto> GetAsync()
        {
            return await _sampleAppService.GetAsync().ConfigureAwait(false);
        }

        [HttpGet]
        [Route("authorized")]
        [Authorize]
        public async Task<SampleDto> GetAuthorizedAsync()
        {
            // Calls the same GetAsync as the open endpoint; only the Authorize attribute makes it
            // differ.
            return await _sampleAppService.GetAsync().ConfigureAwait(false);
        }
    }
}
