/*
 * Data shapes for the authentication layer. LoginDto is the sign-in input, and
 * UserCreateAndUpdateResponse is what both register and login return.
 */
namespace ZalveNix.Data.Repositories.Authentication.AuthenticationsDTOS
{
    public class UserLiteDto
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
    }

    public class RoleLiteDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class LoginDto
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class UserCreateAndUpdateResponse
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Set on its own on failure; callers treat a null or empty value as success.
        /// </summary>
        public string MessageError { get; set; }
    }
}
