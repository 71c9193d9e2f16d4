using System;
using ObjectLibrary.Enumerations;

namespace ObjectLibrary.Configuration
{

    #region class WebServiceException
    /// <summary>
    /// This class holds an error caught by a web service, with its error code.
    /// </summary>
    public class WebServiceException : Exception
    {

        #region Constructor
        /// <summary>
        /// Create a new WebServiceException around the error caught.
        /// </summary>
        public WebServiceException(Exception error, ErrorCodeEnum errorCode) : base(error.Message, error)
        {
            // store the code
            this.ErrorCode = errorCode;
        }
        #endregion

        #region Properties

            /// <summary>
            /// The error code given.
            /// </summary>
            public ErrorCodeEnum ErrorCode { get; private set; }

        #endregion

    }
    #endregion

}
