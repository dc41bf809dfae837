/*
 * Exposes one shared read-only route string for the middleware.
 */
using System.ComponentModel.Design;

namespace PalidinMiddleWare.Utils
{
    public static class KeyStrings
    {
        public static readonly string MIDDLEWAREROUTE = "doc/router";
    }
}
