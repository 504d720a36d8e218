namespace XfoDotNetCtl {
    /// <summary>
    /// Class for containing each data in XfoException object.
    /// </summary>
    public class XfoErrorInformation {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="e"></param>
        public XfoErrorInformation(XfoException e) {
            // A null exception throws NullReferenceException here; the values are copied once, so
            // later changes to the exception do not show.
            ErrorLevel =e.ErrorLevel;
            ErrorCode =e.ErrorCode;
            ErrorMessage = e.Message;
        }
        /// <summary>
        /// Assign value to ErrorLevel
        /// </summary>
        public int ErrorLevel {
            // Get-only, so it can be set only in the constructor.
            get;
        }
        /// <summary>
        /// Assign value to ErrorCode
        /// </summary>
        public int ErrorCode {
            get;
        }
        /// <summary>
        /// Assign value to ErrorMessage
        /// </summary>
        public string ErrorMessage {
            get;
        }
    }
}
