/*
 * Identifies one certificate in a certificate store by store location, store name and thumbprint.
 */
using System.Security.Cryptography.X509Certificates;

namespace LORVATRA.BelmeLix.Configurator.Integration {
    public class CertificateInfo {
        public StoreLocation StoreLocation { get; set; }
        public string StoreName { get; set; }
        public string Thumbprint { get; set; }
    }
}
