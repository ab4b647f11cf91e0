namespace FileLogger
{
    /// <summary>
    ///  Determines Message type that needs to be added to file
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Message type: Info
        /// </summary>
        Info = 1,

        /// <summary>
        /// Message type: Sucess
        /// </summary>
        Success = 2,

        /// <summary>
        /// Message type: Error
        /// </summary>
        Error = 3,

        /// <summary>
        /// Message type: Warning
        /// </summary>
        Warning = 4,

        /// <summary>
        /// Message type: Log
        /// </summary>
        Log = 5
    };
}
