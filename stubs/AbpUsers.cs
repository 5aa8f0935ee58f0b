/*
 * Stand-in for Volo.Abp.Security's current user, which the registries here do not serve: the
 * caller's id, read from the NameIdentifier claim of the request's principal.
 */
using System;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Users;

public interface ICurrentUser
{
    Guid? Id { get; }
}

public class CurrentUser : ICurrentUser, ITransientDependency
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public CurrentUser(IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public Guid? Id => Guid.TryParse(_httpContextAccessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;
}
