/*
 * Stand-in for the sign-in service: a caller whose X-User-Id header is a GUID is signed in, with a
 * permission claim for each name in the comma-separated X-Permissions header. Each policy name the
 * controllers use requires that permission claim.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace HeaderSignIn;

public class HeaderAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
{
    public HeaderAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
        : base(options, logger, encoder)
    {
    }

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        if (!Guid.TryParse(Request.Headers["X-User-Id"].ToString(), out var userId))
        {
            return Task.FromResult(AuthenticateResult.NoResult());
        }
        var claims = Request.Headers["X-Permissions"].ToString().Split(',', StringSplitOptions.TrimEntries)
            .Select(p => new Claim("Permission", p))
            .Append(new Claim(ClaimTypes.NameIdentifier, userId.ToString()));
        var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, Scheme.Name));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, Scheme.Name)));
    }
}

public class PermissionPolicyProvider : DefaultAuthorizationPolicyProvider
{
    public PermissionPolicyProvider(IOptions<AuthorizationOptions> options)
        : base(options)
    {
    }

    public override Task<AuthorizationPolicy> GetPolicyAsync(string policyName)
    {
        return Task.FromResult(new AuthorizationPolicyBuilder().RequireClaim("Permission", policyName).Build());
    }
}

public static class HeaderSignInExtensions
{
    public static void AddHeaderSignIn(this IServiceCollection services)
    {
        services.AddAuthentication("Header").AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>("Header", null);
        services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
    }
}
