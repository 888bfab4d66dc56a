using System;

namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// Thrown when the signed-in user may not use a part of the application.
    /// </summary>
    public class AuthorizationFailedException : Exception
    {
        public AuthorizationFailedException(string message)
            : base(message)
        {
        }
    }
}
