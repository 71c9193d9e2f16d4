using System;
using System.IO;
using LorriFen.SecurityLibrary.Enumerations;

namespace LorriFen.SecurityLibrary.Util
{
    #region class FileManager
    /// <summary> 
    /// This class manages the files.
    /// </summary>
    public class FileManager
    {

        #region Methods

            #region GetFileName(FileTypeEnum fileType)
            /// <summary>
            /// This method returns the name of the file
            /// </summary>
            public static String GetFileName(FileTypeEnum fileType)
            {
                // return value
                String fileName = "";

                // CurrentDirectory is the process working directory, which can differ from the
                // application folder and can change at runtime. Each branch appends a path that
                // starts with a backslash, so C:\App gives C:\App\\Data\WebData.xml, and Windows
                // treats the doubled separator as one. Unknown, or any value outside the enum,
                // throws.
                String baseDirectory = Environment.CurrentDirectory;

                // if the current directory does not end with \
                if (false == baseDirectory.EndsWith("\\"))
                {
                    // add the slash
                    baseDirectory += "\\";
                }

                // if the WebData File is being requested
                if (fileType == FileTypeEnum.WebData)
                {
                    // The file name
                    fileName = baseDirectory += "\\Data\\WebData.xml";
                }
                else
                {
                    // if the UserData File is being requested
                    if (fileType == FileTypeEnum.UserData)
                    {
                        // The file name
                        fileName = baseDirectory += "\\Data\\UserData.xml";
                    }
                    else
                    {
                       // if the License File is being requested
                        if (fileType == FileTypeEnum.License)
                        {
                            // The file name
                            fileName = baseDirectory += "\\Data\\License.xml";
                        }
                        else
                        {
                            // Tell the user what's up.
                            throw new Exception("Cannot create the file name for file type = 'FileTypeEnum.Unknown'.");
                            
                        }
                    }
                }

                // return value
                return fileName;
            }
            #endregion

        #endregion

    }
    #endregion

}
