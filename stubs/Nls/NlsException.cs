// Stand-in: the framework's exception that carries a user-readable (national language) message.
using System;

namespace Agilent.BELDEREX.Nls
{
    public class NlsException : Exception
    {
        public NlsException(string message) : base(message) { }
    }
}

namespace Agilent.BELDEREX.Nls
{
    /// <summary>Builds national-language messages; src only names it.</summary>
    public static class MessageBuilder { }
}
