/*
 * Holds a user's string ID and a list of role names.
 */
using System.Collections.Generic;

namespace DaldaLor.Code.Entities
{
    public class LoginResponse
    {
        public string ID { get; set; }
        public List<string> Roles { get; set; }
    }
}
