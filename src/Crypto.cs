using System;
using System.Security.Cryptography;
using System.Text;
using DrameTec;

namespace DrameTec.EasyMenu_Pro
{
    public class Crypto
    {

        #region Variables

        /// Encryption key
        private string key = System.Guid.NewGuid().ToString("N");

        #endregion Variables

        #region Constructors

        /// <summary>
        ///	Constructor
        /// </summary>
        public Crypto()
		{
		}
        /// <summary>
        ///	Constructor
        /// </summary>
        /// <param name="key">encryption key</param>
        public Crypto(string key) : this()
        {
            this.key = key;
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Function used to encode a text with a randomly generated key!
        /// </summary>
        /// <param name="text">text to encode.</param>
        /// <returns>encoded text.</returns>
        public string Encode(string text)
        {
            //Get text and key in bytes
            byte[] tb = MakeLeftPaddedArrayFromString(text, 16);
            byte[] kb = MakeLeftPaddedArrayFromString(key, 16);


            //Create the final array that will hold the encoded result
            byte[] enc = new byte[tb.Length];

            //Loop through the byte array that hold the bytes of the text and add the element at position x with the element position x
            //of key.
            for (int i = 0; i < tb.Length; i++)
            {
                enc[i] = (byte)((tb[i] + (kb[i % kb.Length] % 9 % 2 == 0 ? kb[i % kb.Length] % 9 : - kb[i % kb.Length] % 9)) % 255);
            }
            //Return the result.
            return ByteArrayToHexString(enc);
        }
        /// <summary>
        /// Function used to encode a text using a custom key.
        /// </summary>
        /// <param name="text">text to encode.</param>
        /// <param name="key">encryption key.</param>
        /// <returns>encoded text.</returns>
        public string Encode(string text, string key)
        {
            //set the key and continue with normal encoding.
            this.key = key;
            return Encode(text);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Function to display the array as string. Every byte is converted in its 
        /// hex format, then all hex strings are merged together.
        /// </summary>
        /// <param name="arr">byte array to convert in string.</param>
        /// <returns>string result.</returns>
        private string ByteArrayToHexString(byte[] arr)
        {
            string result = "";

            for (int i = 0; i < arr.Length; i++)
            {
                result += arr[i].ToString("X").PadLeft(2, '0');
            }

            return result;
        }
        /// <summary>
        /// InterClass function
        /// </summary>
        /// <param name="text">text</param>
        /// <param name="key">key</param>
        /// <returns>joined values</returns>
        public string InterClass(string text, string key)
        {
            if (text.Length % 16 != 0 || key.Length % 16 != 0)
            {
                return text + key;
            }

            if (text.Length == 0)
                return key;

            int j = text.Length / key.Length;
            string rez = "";
            for (int i = 0; i < key.Length; i++)
            {
                for (int jj = 0; jj < j; jj++)
                {
                    rez += text[j * i + jj].ToString();
                }
                rez += key[i];
            }
            for (int i = rez.Length - key.Length; i < text.Length; i++)
            {
                rez += text[i];
            }
            return rez;

        }
        /// <summary>
        /// Function which takes a byte array and makes sure it has the lenght equal with a
        /// multiple of size. The padding added is with zeros.
        /// The UTF8Encoding class considers the byte array blank at its end, so I use this
        /// padding not to shift the encrypted bytes and make them readable by the Decryption
        /// module.
        /// </summary>
        /// <param name="arr">byte array</param>
        /// <param name="size">size to be reached by byte array's length</param>
        /// <returns>transformed byte array</returns>
        private byte[] MakeLeftPaddedArray(byte[] arr, int size)
        {
            byte[] result;
            int i;
            int arrLen = arr.Length;
            int paddedArrLen = arrLen;

            //Find how many bytes does the array have to be increased with to be suitable for the decryption algorithm
            int remains = paddedArrLen % size;
            if (remains > 0)
            {
                paddedArrLen = paddedArrLen - remains + size;
            }

            result = new byte[paddedArrLen];

            Array.Copy(arr, 0, result, 0, arrLen);

            //If is necessary to pad something, pad it at the end with 0
            if (remains > 0)
            {
                i = paddedArrLen - (size - remains);
                while (i < paddedArrLen)
                {
                    result[i++] = 0;
                }
            }

            return result;

        }
        /// <summary>
        /// Function to get a UTF8Encoding byte array and call MakeLeftPaddedArray with it so it 
        /// becomes a size reacher multiple array.
        /// </summary>
        /// <param name="str">String.</param>
        /// <param name="size">Size to be reached by the byte array's length.</param>
        /// <returns>a size-multiple byte array.</returns>
        private byte[] MakeLeftPaddedArrayFromString(string str, int size)
        {
            UTF8Encoding ue = new UTF8Encoding();
            return MakeLeftPaddedArray(ue.GetBytes(str), size);
        }

        #endregion

        #region Generic
        /// <summary>
        /// Function used to get the md5 hash of a string.
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>the md5 hash</returns>
        public string GetMD5Hash(string text)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            md5.Initialize();
            UTF8Encoding ue = new UTF8Encoding();
            return ByteArrayToHexString(md5.ComputeHash(ue.GetBytes(text)));
        }

        #endregion
    }
}
