using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;

namespace LorriFen.SecurityLibrary.Util
{
    #region class CryptographyManager
    /// <summary>
    /// This class manages the data encryption needs
    /// </summary>
    public class CryptographyManager
    {

        #region Methods
            
            #region EncryptString(string stringToEncrypt, string password)
            /// <summary>
            /// Encrypt String, with a password and a string that is to be encrypted.
            /// The password is mixed with the string to produce and encrypted string
            /// </summary>
            public static string EncryptString(string stringToEncrypt, string password)
            {
                // return value
                string encryptedData = null;

                // initial try/catch so the app doesn't blow up if there are encryption problems.
                try
                {
                    // If there is data in the string
                    if (false == String.IsNullOrEmpty(stringToEncrypt))
                    {
                        // Declare and create the TripleDES encrypting object
                        TripleDESCryptoServiceProvider des;
                        // The MD5 hash is always 16 bytes, which TripleDES accepts as a key, so a
                        // password of any length gives a valid key size. A null password makes
                        // GetBytes throw, and the method returns null, the same as for null or
                        // empty input.
                        byte[] md5Data;
                        // The key is derived with no salt, so the same password always yields the
                        // same key.
                        MD5CryptoServiceProvider md5;

                        // Set the md5 reference the MD5CryptoServiceProvider class
                        md5 = new MD5CryptoServiceProvider();

                        // Convert the password to the md5
                        md5Data = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));

                        // Release the md5 object
                        md5 = null;

                        // Set the des object to the TripleDESCryptoServiceProvider()
                        des = new TripleDESCryptoServiceProvider();

                        // set the Key to md5Data
                        des.Key = md5Data;
                        // ECB uses no IV, so the same text and password always give the same
                        // output. DecryptString must use the same mode and key, or it cannot read
                        // the result back.
                        des.Mode = CipherMode.ECB;

                        // Create the transform object
                        byte[] data = System.Text.Encoding.ASCII.GetBytes(stringToEncrypt);
                        // The default PKCS7 padding rounds up to whole 8-byte blocks. 5 ASCII
                        // characters become 8 bytes and 12 Base64 characters, and 8 characters
                        // become 16 bytes and 24. Characters outside ASCII become '?' before
                        // encrypting, so they do not come back on decrypt.
                        encryptedData = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
                    }
                }
                catch
                {
                    // Do not comment out
                }

                // return value
                return encryptedData;
            }
            #endregion

            #region EncryptString(string stringToEncrypt) x
            /// <summary>
            /// This method encrypts the string using a built in password. This is less
            /// secure than passing in a password.
            /// </summary>
            public static string EncryptString(string stringToEncrypt)
            {
                // This can be anything you want, but could cause string to fail to decrypt if you change it afterwords
                string magicSalt = "MAGIC_SALT_PLACEHOLDER";

                // return value
                string encryptedData = null;

                // initial try/catch so the app doesn't blow up if there are encryption problems.
                try
                {
                    // If there is data in the string
                    if (false == String.IsNullOrEmpty(stringToEncrypt))
                    {
                        // This must be the output of EncryptString(word, magicSalt) and must match
                        // the value in DecryptString(string). If it does not decrypt, secretWord
                        // is null, the hash step throws and the method returns null.
                        string encryptedWord = "ENCRYPTED_WORD_PLACEHOLDER";

                        // Get the word to use as the password. To change the password
                        // just encrypt a new string, and replace the encryptedWord value
                        // with your new encrypted string.
                        string secretWord = DecryptString(encryptedWord, magicSalt);

                        // Declare and create the TripleDES encrypting object
                        TripleDESCryptoServiceProvider des;
                        // From here the steps match EncryptString(string, string) with secretWord
                        // as the password, so either overload's output decrypts with that same
                        // password.
                        byte[] md5Data;
                        MD5CryptoServiceProvider md5;
    
                        // Set the md5 reference the MD5CryptoServiceProvider class
                        md5 = new MD5CryptoServiceProvider();

                        // Convert the password to the md5
                        md5Data = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(secretWord));

                        // Release the md5 object
                        md5 = null;

                        // Set the des object to the TripleDESCryptoServiceProvider()
                        des = new TripleDESCryptoServiceProvider();

                        // set the Key to md5Data
                        des.Key = md5Data;
                        // The mode and key derivation must stay in step with the parameterless
                        // DecryptString.
                        des.Mode = CipherMode.ECB;

                        // Create the transform object
                        byte[] data = System.Text.Encoding.ASCII.GetBytes(stringToEncrypt);
                        encryptedData = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
                    }
                }
                catch
                {
                    // Do not comment out
                }

                // return value
                return encryptedData;
            }
            #endregion

            #region DecryptString(string stringToDecrypt, string password)
            /// <summary>
            /// This method Decrypts the string that was passed in
            /// </summary>
            public static string DecryptString(string stringToDecrypt, string password)
            {
                // return value
                string decryptedData = null;

                // initial try/catch so the app doesn't blow up if there are encryption problems.
                try
                {
                    // Declare and create the TripleDES encrypting object
                    TripleDESCryptoServiceProvider des;
                    // There is no empty check here. Null input or text that is not valid Base64
                    // makes FromBase64String throw, which is caught and returns null.
                    byte[] md5Data;
                    MD5CryptoServiceProvider md5;

                    // Set the md5 reference the MD5CryptoServiceProvider class
                    md5 = new MD5CryptoServiceProvider();

                    // Convert the password to the md5
                    md5Data = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));

                    // Release the md5 object
                    md5 = null;

                    // Set the des object to the TripleDESCryptoServiceProvider()
                    des = new TripleDESCryptoServiceProvider();

                    // set the Key to md5Data
                    des.Key = md5Data;
                    // This must match the mode used to encrypt. A wrong password or mode typically
                    // fails the padding check, throws and returns null, but this is not
                    // guaranteed.
                    des.Mode = CipherMode.ECB;

                    // Create the transform object
                    byte[] data = System.Convert.FromBase64String(stringToDecrypt);

                    // Convert the data
                    decryptedData = System.Text.Encoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
                catch
                {
                    // Do not comment out
                }

                // return value
                return decryptedData;
            }
            #endregion

            #region DecryptString(string stringToDecrypt) x
            /// <summary>
            /// This method Decrypts the string that was passed in
            /// </summary>
            public static string DecryptString(string stringToDecrypt)
            {

                // return value
                string decryptedData = null;

                // This can be anything you want, but could cause string to fail to decrypt if you change it afterwords
                string magicSalt = "MAGIC_SALT_PLACEHOLDER";

                // initial try/catch so the app doesn't blow up if there are encryption problems.
                try
                {
                    // the (encrypted) password
                    string encryptedWord = "ENCRYPTED_WORD_PLACEHOLDER";

                    // Get the word to use as the password. To change the password
                    // just encrypt a new string, and replace the encryptedWord value
                    // with your new encrypted string.
                    string secretWord = DecryptString(encryptedWord, magicSalt);

                    // Declare and create the TripleDES encrypting object
                    TripleDESCryptoServiceProvider des;
                    // This is the same derivation as EncryptString(string), so both must keep the
                    // same encryptedWord and magicSalt values.
                    byte[] md5Data;
                    MD5CryptoServiceProvider md5;

                    // Set the md5 reference the MD5CryptoServiceProvider class
                    md5 = new MD5CryptoServiceProvider();

                    // Convert the password to the md5
                    md5Data = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(secretWord));

                    // Release the md5 object
                    md5 = null;

                    // Set the des object to the TripleDESCryptoServiceProvider()
                    des = new TripleDESCryptoServiceProvider();

                    // set the Key to md5Data
                    des.Key = md5Data;
                    // Any decrypted byte above 127 is decoded by ASCII as '?'.
                    des.Mode = CipherMode.ECB;

                    // Create the transform object
                    byte[] data = System.Convert.FromBase64String(stringToDecrypt);

                    // Convert the decrypted data
                    decryptedData = System.Text.Encoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
                catch
                {
                    // Do not comment out
                }

                // return value
                return decryptedData;
            }
            #endregion

        #endregion

    }
    #endregion

}
