/*
 * Holds client identity settings (hash algorithm name, application id, install id, version string)
 * as plain get/set pairs over private fields, and produces fresh random salt on demand; nothing
 * here validates or links these values.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Melnezo.Cpucoreparking.Infrastructure.Client
{
    public class ConfigurationInfrastructure
    {
        /// <summary>
        /// Every salt from GetSalt is exactly this many bytes.
        /// </summary>
        private const int SALT_LENGTH = 16; 

        private HashAlgorithmName _hashAlgorithmName;
        private Guid _applicationId;
        private Guid _applicationInstallId;
        private string _clientApplicationVersion;

        public HashAlgorithmName HashAlgorithmName { get => this._hashAlgorithmName; set => this._hashAlgorithmName = value; }
        
        public Guid ApplicationId { get => this._applicationId; set => this._applicationId = value; }
        
        public Guid ApplicationInstallId { get => this._applicationInstallId; set => this._applicationInstallId = value; }
        
        public string ClientApplicationVersion { get => this._clientApplicationVersion; set => this._clientApplicationVersion = value; }

        /// <summary>
        /// Generates salt value.
        /// </summary>
        /// <param name="output">Output byte array to return generated random bytes.</param>
        /// <returns>
        ///   <para>void - Output byte array holds the salt. </para>
        /// </returns> 
        public void GetSalt(out byte[] output)
        {
            // A new cryptographic generator is created and disposed on each call, so no state
            // carries over between calls and the out array is always a fresh 16-byte buffer.
            using (RandomNumberGenerator rngRandomNumberGenerator = new RNGCryptoServiceProvider())
            {
                output = new byte[SALT_LENGTH];
                rngRandomNumberGenerator.GetBytes(output);
            }
        }
    }
}
