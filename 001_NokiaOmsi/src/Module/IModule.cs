namespace Nokia.Omsi.Module
{
    /// <summary>
    /// Public face of a module.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Gets the session id.
        /// </summary>
        /// <value>The session id.</value>
        string SessionId { get; }
    }
}
