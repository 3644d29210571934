/*
 * Keeps settings as string values under the current user's RalvaBex key; booleans travel as
 * "True"/"False" text that OkuAyar parses back.
 */
using Microsoft.Win32;

namespace RalvaBex
{
    public class Reg
    {
        const string anahtar = @"Software\RalvaBex";

        /// <summary>
        /// Settings live under HKCU\Software\RalvaBex; a missing value reads "" (and false).
        /// </summary>
        public static string Oku(string ad)
        {
            // CreateSubKey creates the key when absent, so even a first read gets an open key.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(anahtar))
                return (key.GetValue(ad) ?? "").ToString();
        }
        public static void Kaydet(string ad, string deger)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(anahtar))
                key.SetValue(ad, deger);
        }
        public static bool OkuAyar(string ad)
        {
            // Any non-boolean text, including the empty missing value, gives false.
            bool.TryParse(Oku(ad), out bool deger);
            return deger;
        }
        public static void KaydetAyar(string ad, bool deger)
        {
            Kaydet(ad, deger.ToString());
        }
    }
}
