namespace LorriFen.SecurityLibrary.Enumerations
{
    #region Enumerations

        #region FileTypeEnum
        /// <summary>
        /// This enumeration returns the type of file the user wants returned
        /// </summary>
        public enum FileTypeEnum
        {
            /// <summary>
            /// unknown
            /// </summary>
            Unknown,

            /// <summary>
            /// WebData
            /// </summary>
            WebData,

            /// <summary>
            /// UserData
            /// </summary>
            UserData,

            /// <summary>
            /// License
            /// </summary>
            License

        }
        #endregion

    #endregion

}
