/*
 * Maps a signed-in user to and from claims. Parse reads standard claim types plus three custom
 * organization claim types from a ClaimsPrincipal into a new UserInfo or subclass. GetClaims
 * writes the same types back, and ToClaimsIdentity wraps them in an identity. Both directions use
 * one claim per role, so roles survive a round trip. Null strings are written as empty strings, so
 * they come back empty, not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace Fenratra.Core.Models
{
    public class UserInfo
    {
        public string AccountId { get; set; }
        public string? LoginId { get; set; }
        public string? Name { get; set; }
        public string? Email { get; set; }
        public string? OrganizationId { get; set; }
        public string? OrganizationType { get; set; }
        public string? CompanyId { get; set; }

        /// <summary>
        /// Neither written by GetClaims nor read by Parse, so it does not survive a claims round
        /// trip.
        /// </summary>
        public DateTime ExpireExpirationDate { get; set; }
        // 角色信息
        public List<string> Roles { get; set; }

        /// <summary>
        /// Exact, case-sensitive match using the list's default string comparison; Roles must be
        /// non-null.
        /// </summary>
        public bool HasRole(string role)
        {
            return Roles.Contains(role);
        }

        /// <summary>
        /// Returns null when the principal is null or carries no claims. A claim type absent from
        /// the principal leaves its property null, while SingleOrDefault throws
        /// InvalidOperationException if the same type appears twice. Only the base properties are
        /// filled, even when T is a subclass.
        /// </summary>
        public static T? Parse<T>(ClaimsPrincipal user) where T : UserInfo, new()
        {
            if (user != null
                && user.Claims != null
                && user.Claims.Any())
            {
                T result = new()
                {
                    AccountId = user.Claims.SingleOrDefault(s => s.Type == ClaimTypes.SerialNumber)?.Value,
                    LoginId = user.Claims.SingleOrDefault(s => s.Type == ClaimTypes.Sid)?.Value,
                    Name = user.Claims.SingleOrDefault(s => s.Type == ClaimTypes.Name)?.Value,
                    Email = user.Claims.SingleOrDefault(s => s.Type == ClaimTypes.Email)?.Value,
                    Roles = user.Claims
                        .Where(s => s.Type == ClaimTypes.Role)
                        .Select(t => t.Value)
                        .ToList(),
                    OrganizationId = user.Claims.SingleOrDefault(s => s.Type == "FENRATRA.COM/Core/2021/07/15/identity/claims/OrganizationId")?.Value,
                    OrganizationType = user.Claims.SingleOrDefault(s => s.Type == "FENRATRA.COM/Core/2021/07/15/identity/claims/OrganizationType")?.Value,
                    CompanyId = user.Claims.SingleOrDefault(s => s.Type == "FENRATRA.COM/Core/2021/07/15/identity/claims/CompanyId")?.Value
                };
                return result;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// A non-empty authentication type such as "Cookies" makes the identity report
        /// IsAuthenticated as true.
        /// </summary>
        public virtual ClaimsIdentity ToClaimsIdentity()
        {
            var claims = new ClaimsIdentity("Cookies");
            claims.AddClaims(GetClaims());
            return claims;
        }

        public virtual IEnumerable<Claim> GetClaims()
        {
            var claims = new List<Claim>
            {
                new Claim(ClaimTypes.SerialNumber, AccountId.ToString()),
                new Claim(ClaimTypes.Sid, LoginId?.ToString() ?? string.Empty),
                new Claim(ClaimTypes.Name, Name ?? string.Empty),
                new Claim(ClaimTypes.Email, Email ?? string.Empty),
                new Claim("FENRATRA.COM/Core/2021/07/15/identity/claims/OrganizationId", OrganizationId ?? string.Empty),
                new Claim("FENRATRA.COM/Core/2021/07/15/identity/claims/OrganizationType", OrganizationType ?? string.Empty),
                new Claim("FENRATRA.COM/Core/2021/07/15/identity/claims/CompanyId", CompanyId ?? string.Empty)
            };

            // Each role becomes its own Role claim, matching how Parse collects every Role claim
            // into the list.
            foreach (var role in Roles)
            {
                claims.Add(new Claim(ClaimTypes.Role, role));
            }
            return claims;
        }
    }
}
