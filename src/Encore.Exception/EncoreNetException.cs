namespace Encore.Exception
{
    /// <summary>
    /// An error raised by the report code itself (bad input or state), as opposed to one from the framework.
    /// </summary>
    public class EncoreNetException : System.Exception
    {
        public EncoreNetException(string message)
            : base(message)
        {
        }
    }
}
