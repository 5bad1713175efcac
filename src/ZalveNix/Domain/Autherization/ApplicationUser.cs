/*
 * An Identity user with first-name and last-name columns added to the Identity user table.
 */
using Microsoft.AspNetCore.Identity;

namespace ZalveNix.Domain.Autherization
{
    public class ApplicationUser : IdentityUser
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
