/*
 * Turns a stored resource string back into text: each character is XOR-ed with a fixed value, the
 * result is read as Base64, and those bytes are decoded as UTF-16; failures come back inside the
 * response instead of being thrown.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using System.Text;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class AppResourceService
    {
        /// <summary>
        /// 'a' is 97, so xorVal is 97 - 80 = 17 and each character is XOR-ed with 17 + 15 = 32.
        /// </summary>
        private char _keySeed = 'a';

        public AppResourceService() { }

        /// <summary>
        /// Decode resource string.
        /// </summary>
        /// <param name="resourceValue">Value to decode.</param>
        /// <returns>
        ///   <para> In DecodeResourceStringResponse.ResourceValue resourceValue decoded resource string is returned. </para>
        /// </returns>
        public DecodeResourceStringResponse DecodeResourceString(string resourceValue)
        {
            DecodeResourceStringResponse response = new DecodeResourceStringResponse();
            char[] key;
            string encyptedData;
            try
            {
                int xorVal;
                if (resourceValue == null || resourceValue == string.Empty)
                {
                    response.ResourceValue = string.Empty;
                    return response;
                }

                xorVal = _keySeed - 80;
                key = resourceValue.ToCharArray();
                encyptedData = string.Empty;

                for (int i = 0; i < key.Length; i++)
                {
                    // The output has the same length as the input, and it must be valid Base64 or
                    // FromBase64String throws into the catch below.
                    encyptedData += Convert.ToChar((key[i]) ^ (xorVal + 15)).ToString();
                }

                // Encoding.Unicode reads the bytes as UTF-16 little-endian, two bytes per
                // character.
                response.ResourceValue = Encoding.Unicode.GetString(Convert.FromBase64String(encyptedData));
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;
        }
    }
}
