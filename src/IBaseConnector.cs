namespace Weltetor.Wildcat.Core.SDK
{
    /// <summary>
    /// Shared contract for connectors; SetTimeout returns the connector so calls can be chained.
    /// </summary>
    public interface IBaseConnector
    {
        /// <summary>
        /// Configures a new timeout for each request. 
        /// </summary>
        /// <param name="timeout">Timeout value.</param>
        /// <returns>Returns itself.</returns>
        IBaseConnector SetTimeout(TimeSpan timeout);
    }
}
