/*
 * Decides whether the file at a given path matches expected values: its last write date must equal
 * a stored year, month and day, and its size must lie strictly between two stored bounds. Each
 * expected value is kept as encrypted Base64 text, decrypted by the private helper and then parsed
 * as a number.
 */
using System;
using System.Text;
using System.IO;

namespace compareExe
{
    public class LoadCompareExe
    {
        /// <summary>
        /// check file version and size
        /// </summary>
        public bool CalcMainProgram(string mainProgramPath)
        {
            try
            {
                DateTime fileVersion = new DateTime(Convert.ToInt32(decryptStr("")), Convert.ToInt32(decryptStr("cUne4VDSdbI=")), Convert.ToInt32(decryptStr("YaakI9wPe1I=")));
                long lSizeEP1 = Convert.ToInt64(decryptStr("GLyNh7gyxEg="));
                long lSizeEP2 = Convert.ToInt64(decryptStr("GPX3NbvwgEY="));

                DateTime dateToCheck = File.GetLastWriteTime(mainProgramPath);
                // Only the calendar date is compared, so the time of the last write is ignored.
                if (dateToCheck.Year == fileVersion.Year &&
                    dateToCheck.Month == fileVersion.Month &&
                    dateToCheck.Day == fileVersion.Day)
                {
                    // check file size
                    long lFileSize = new FileInfo(mainProgramPath).Length;
                    // Both bounds are exclusive, so a size equal to either stored bound fails.
                    if (lFileSize > lSizeEP1 && lFileSize < lSizeEP2)
                        return true;
                }
                return false;
            }
            catch
            {
                // Any exception from decrypting, parsing or reading the file is replaced by this
                // generic one, and the original cause is lost.
                throw new Exception("error in calcMainProgram");
            }
        }

        /// <summary>
        /// decrypt stored values
        /// </summary>
        private string decryptStr(string source)
        {
            string sKey = "KEY00000";
            byte[] rgbKey = Encoding.ASCII.GetBytes(sKey);
            byte[] rgbIV = Encoding.ASCII.GetBytes(sKey);
            // The Base64 input is decrypted with DES, using the same key bytes as both key and IV,
            // and the plain text is read out of the stream.
            byte[] inputByteArray = Convert.FromBase64String(source);
            var des = new System.Security.Cryptography.DESCryptoServiceProvider();
            var ms = new MemoryStream(inputByteArray);
            var cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(rgbKey, rgbIV), System.Security.Cryptography.CryptoStreamMode.Read);
            var sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }
    }
}
