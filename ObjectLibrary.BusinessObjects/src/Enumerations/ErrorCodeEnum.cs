using System;

namespace ObjectLibrary.Enumerations
{

    #region enum ErrorCodeEnum
    /// <summary>
    /// This enumeration holds the error code of a WebServiceException.
    /// </summary>
    public enum ErrorCodeEnum : int
    {
        Undefined
    }
    #endregion

}
