// Stand-in for the sign-in service: X-User-Id signs in, X-Permissions grants.
using System;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace HeaderSignIn;

public class HeaderAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        if (!Guid.TryParse(Request.Headers["X-User-Id"], out var userId))
        {
            return Task.FromResult(AuthenticateResult.NoResult());
        }
        var claims = Request.Headers["X-Permissions"].ToString().Split(',', StringSplitOptions.TrimEntries)
            .Select(p => new Claim("Permission", p))
            .Append(new Claim(ClaimTypes.NameIdentifier, userId.ToString()));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(claims, "Header")), "Header")));
    }
}

public class PermissionPolicyProvider(IOptions<AuthorizationOptions> options) : DefaultAuthorizationPolicyProvider(options)
{
    /// <summary>
    /// Any policy name becomes a Permission-claim requirement; the base
    /// DefaultAuthorizationPolicyProvider returns only policies registered in AuthorizationOptions,
    /// else null.
    /// </summary>
    public override Task<AuthorizationPolicy> GetPolicyAsync(string policyName) =>
        Task.FromResult(new AuthorizationPolicyBuilder().RequireClaim("Permission", policyName).Build());
}
