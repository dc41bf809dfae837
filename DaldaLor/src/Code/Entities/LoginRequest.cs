/*
 * Holds the email and password used for a login.
 */
namespace DaldaLor.Code.Entities
{
    public class LoginRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
