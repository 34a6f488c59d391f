// Stand-in for the licence client library LicenseValidate (the vendor's licence server client), which
// is not part of this repository. It always refuses: no key, setting or date passes it, no licence
// script is ever handed out and no stored token exists.
using System.Collections.Generic;
using System.Threading.Tasks;
using LicenseValidate.Model;

namespace LicenseValidate
{
    public static class LicenseValidator
    {
        /// <summary>Version the server reports for the product; no server answers here, so none.</summary>
        public static string LastProductVersion { get; }

        /// <summary>Data of the last licence the server confirmed; none here.</summary>
        public static ModelLicenseInfo UltimaLicenca { get; }

        /// <summary>Refuses every machine: the key false carries the reason, in the server's words.</summary>
        public static Task<Dictionary<bool, string>> CheckAsync(ModelLicenseCheck m)
        {
            return Task.FromResult(new Dictionary<bool, string> { [false] = "Device not activated" });
        }

        /// <summary>Refuses every key.</summary>
        public static Task<Dictionary<bool, string>> ActivateAsync(ModelLicenseActivate m)
        {
            return Task.FromResult(new Dictionary<bool, string> { [false] = "License not found" });
        }

        /// <summary>No licence file (the page script) is ever handed out.</summary>
        public static Task<string> DownloadLicenseFileAsync(ModelLicenseCheck m)
        {
            return Task.FromResult<string>(null);
        }

        /// <summary>The stored authentication token of the product; none is ever stored.</summary>
        public static string getValueLic(ModelLicenseCheck m)
        {
            return null;
        }
    }
}
