namespace PipeLib
{
    /// <summary>
    /// Handlers receive each message as a single string argument.
    /// </summary>
    public delegate void MessageReceivedEventHandler(string message);
}
