using System;

namespace ObjectLibrary.Enumerations
{

    #region enum ImagePlacementEnum
    /// <summary>
    /// This enumeration holds where an OutBox message places its image; it is stored as an int
    /// (OutBox.ImagePlacement). No placement is named by the code, so only the default is listed:
    /// a value with no name cannot be sent through WCF.
    /// </summary>
    public enum ImagePlacementEnum : int
    {
        NotSet = 0
    }
    #endregion

}
