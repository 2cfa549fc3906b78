namespace NLog
{
    /// <summary>
    /// Include the contextproperties.
    /// </summary>
    internal interface IIncludeContext
    {
        /// <summary>
        /// Include the log4j:event-properties
        /// false to exclude properties.
        /// </summary>
        bool IncludeMdc { get; set; }

        /// <summary>
        /// Include the log4j:event-properties NDC
        /// false to exclude properties.
        /// </summary>
        bool IncludeNdc { get; set; }

        /// <summary>
        /// Include the Global Diagnostic Context
        /// log4j:data element for each property name/value.
        /// </summary>
        bool IncludeAllProperties { get; set; }

        /// <summary>
        /// Include the nlog:eventproperties mapped diagnostics logical context
        /// false to exclude properties.
        /// </summary>
        bool IncludeMdlc { get; set; }

        /// <summary>
        /// Include the nlog:eventproperties nested diagnostics logical context
        /// false to exclude properties.
        /// </summary>
        bool IncludeNdlc { get; set; }
    }
}
