// Stand-in for LicenseUtils of the licence client library LicenseValidate (not part of this repository).
using System;
using System.Security.Cryptography;
using System.Text;

namespace LicenseValidate
{
    public static class LicenseUtils
    {
        /// <summary>An id of this machine: SHA-256 of machine name, user and OS, as hex.</summary>
        public static string GetUniqueMachineIdentifier()
        {
            var dados = Environment.MachineName + "|" + Environment.UserName + "|" + Environment.OSVersion;
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(dados))).Replace("-", "");
        }
    }
}
