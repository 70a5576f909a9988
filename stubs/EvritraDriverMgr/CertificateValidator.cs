// Stand-in for the suite's EvritraDriverMgr.dll, which can't be had here: only the member that
// Privilege calls. It checks a file's Authenticode signature with the framework's own classes.
using System.Security.Cryptography.X509Certificates;

namespace EvritraDriverMgr.Helper.Validation
{
    public class CertificateValidator
    {
        /// <summary>
        /// True when the file carries an Authenticode signature whose signer certificate chains to a
        /// trusted root. Throws for a missing or unsigned file.
        /// </summary>
        public bool AssertDigitalSignatureIsValid(string path)
        {
            X509Certificate2 signer = new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
            using (X509Chain chain = new X509Chain())
            {
                return chain.Build(signer);
            }
        }
    }
}
