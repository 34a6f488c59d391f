// Stand-in for the request and answer models of the licence client library LicenseValidate (not part
// of this repository).
using System;

namespace LicenseValidate.Model
{
    public class ModelLicenseCheck
    {
        public string usuario { get; set; }
        public string product_code { get; set; }
        public string hmac { get; set; }
        public string autentication { get; set; }
    }

    public class ModelLicenseActivate
    {
        public string usuario { get; set; }
        public string product_code { get; set; }
        public string chave { get; set; }
    }

    /// <summary>The type of LicenseValidator.UltimaLicenca.</summary>
    public class ModelLicenseInfo
    {
        public string type { get; set; }
        public DateTime? expires_at { get; set; }
    }
}
