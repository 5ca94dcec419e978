/*
 * Saves and reads a user's data-consent choices as "true"/"false" strings under one registry key
 * in the current user's hive. A write replaces the whole key: it deletes the subtree, then
 * recreates it with ConsentAgreed set to "true" and the two other flags taken from the caller.
 * Each read opens the key again for that one value. A missing key, a missing value or any error
 * reads as an empty string, which counts as not agreed.
 */
using System;
using Microsoft.Win32;
using QuaviTia.Services.Common.Interfaces;

namespace QuaviTia.Services.Common
{
    public class DataConsentService : IDataConsentService
    {
        private const string MainKeyPath = @"Software\Sage\VallaZo\Settings\Analytics";

        public const string ConsentAgreedKey = "ConsentAgreed";
        public const string AllowPersonalisedContentKey = "AllowPersonalisedContent";
        public const string AllowAnalyticsKey = "AllowAnalytics";

        public bool IsAnalysisDataConsentAgreed()
        {
            // Both values must equal "true" exactly; the comparison is ordinal and case-sensitive,
            // so "True" reads as false.
            return GetRegistryValue(ConsentAgreedKey) == "true" &&
                   GetRegistryValue(AllowAnalyticsKey) == "true";
        }

        public void AmendDataConsentSettings(bool agreed, bool necessary, bool personalised, bool analytics)
        {
            // Deleting first leaves no stale values from an earlier write; both helpers catch
            // their errors and return a bool, so registry failures do not throw out of this
            // method.
            DeleteStorageKeys();
            CreateStorageKeys(personalised, analytics);
        }

        public DataConsentServiceSettings GetDataConsentSettings()
        {
            var consentGiven = GetRegistryValue(ConsentAgreedKey) == "true";
            var analyticsAccepted = GetRegistryValue(AllowAnalyticsKey) == "true";

            return new DataConsentServiceSettings(
                consentGiven,
                consentGiven,
                GetRegistryValue(AllowPersonalisedContentKey) == "true",
                analyticsAccepted);
        }

        private static bool DeleteStorageKeys()
        {
            try
            {
                // DeleteSubKeyTree throws when the key does not exist, so the first ever write
                // returns false here and creation still runs afterwards.
                Registry.CurrentUser.DeleteSubKeyTree(MainKeyPath);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private static bool CreateStorageKeys(bool isAllowPersonalisedContent, bool isAllowAnalytics)
        {
            try
            {
                // If CreateRegistryKey returned null, the SetValue call below throws, and the
                // catch turns that into false.
                using (var registryKey = CreateRegistryKey())
                {
                    registryKey.SetValue(ConsentAgreedKey, "true", RegistryValueKind.String);
                    registryKey.SetValue(AllowPersonalisedContentKey, isAllowPersonalisedContent ? "true" : "false", RegistryValueKind.String);
                    registryKey.SetValue(AllowAnalyticsKey, isAllowAnalytics ? "true" : "false", RegistryValueKind.String);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private static string GetRegistryValue(string valueName)
        {
            var registryKey = OpenRegistryKey();

            if (registryKey != null)
            {
                try
                {
                    // GetValue gives null for a missing value, so ToString throws and the catch
                    // returns an empty string; finally disposes the key on both paths.
                    return registryKey.GetValue(valueName).ToString();
                }
                catch
                {
                    return string.Empty;
                }
                finally
                {
                    registryKey.Dispose();
                }
            }
            return string.Empty;
        }

        private static RegistryKey HKCU => Registry.CurrentUser;

        private static RegistryKey CreateRegistryKey()
        {
            try
            {
                return HKCU.CreateSubKey(MainKeyPath);
            }
            catch
            {
                return null;
            }
        }

        private static RegistryKey OpenRegistryKey()
        {
            try
            {
                return HKCU.OpenSubKey(MainKeyPath);
            }
            catch
            {
                return null;
            }
        }
    }
}
