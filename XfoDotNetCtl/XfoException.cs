using System;

namespace XfoDotNetCtl {
    /// <summary>
    /// Exception for XfoObj/XfoDotNetController
    /// </summary>
    public class XfoException : Exception {
        /// <summary>
        /// Error handling class of XfoObj/XfoDotnetController.
        /// Exceptions are generated when ErrorLevel!=0 is set after functions are executed.
        /// Satisfying ErrorLevel==0 means normal termination.
        /// Handling of ErrorLevel&lt;0. Continue processing, but output warning.
        /// ErrorLevel is greater than 0.Processing stops because of program down or fatal error.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="code"></param>
        /// <param name="mes"></param>
        public XfoException(int level, int code, string mes) {
            ErrorLevel = level;
            ErrorCode = code;
            Message = mes;
        }
        /// <summary>
        /// Error level.  Errors with severity less than 0: Warning.
        /// 0: successful conclusion,
        /// Errors with severity greater than or equal to 0: Error warning.
        /// </summary>
        public int ErrorLevel {
            get;
        }
        /// <summary>
        /// Error code.
        /// 38911 &lt; code &lt;= 39679: XfoObj.DLL internal error
        /// 38911: FORESight fatal error.
        /// 39680 &gt;= code: XfoDotNetController internal error
        /// </summary>
        public int ErrorCode {
            get;
        }
        /// <summary>
        /// error message.
        /// </summary>
        public override string Message {
            get;
        }
        /// <summary>
        /// [Internal Use] Create generic XfoException object for XfoDotNetController internal error.
        /// </summary>
        /// <param name="cod">IntenalErrorCode</param>
        /// <returns></returns>
        internal static XfoException MakeErrorMessage(IntenalErrorCode cod) {
            if(cod == IntenalErrorCode.DOTNETERR_NOSTYLESHEET) {
                return (new XfoException(4, (int)cod, "XSL Stylesheet is not given."));
            } else {
                return (new XfoException(4, (int)cod, "DotNetInterface Error."));
            }
        }
        /// <summary>
        /// Internal error codes.
        /// </summary>
        internal enum IntenalErrorCode : int {
            /// <summary>
            /// R9801020 Fatal error, XFO Processing will be terminated.
            /// </summary>
            FTL_ERROR = 38911 + 1,
            /// <summary>
            /// DOTNETERR_NOSTYLESHEET XSL Stylesheet Not Set
            /// </summary>
            DOTNETERR_NOSTYLESHEET = 38913,
            /// <summary>
            /// Specified  index attribute  Number is out of range
            /// </summary>
            DOTNETERR_ATTRIDX_OUTOFRANGE,
            /// <summary>
            /// XML parse error
            /// </summary>
            DOTNETERR_XMLPARSE,
            /// <summary>
            /// Input stream I/O error
            /// </summary>
            DOTNETERR_STREAMIO,
            /// <summary>
            /// Warning or error of DLL side received from Inside
            /// </summary>
            DOTNETERR_ERR_WARNING = 39680
        }
    }
}
