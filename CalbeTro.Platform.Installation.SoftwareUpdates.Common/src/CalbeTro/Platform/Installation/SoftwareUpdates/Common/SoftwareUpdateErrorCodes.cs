/*
 * Integer constants for update failure categories, numbered one to five, with 99 for unknown
 * errors.
 */
namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
    public static class SoftwareUpdateErrorCodes
    {
        public const int CONNECTION_ERROR = 1;
        public const int UPDATE_NOT_FOUND = 2;
        public const int DOWNLOAD_FAILED = 3;
        public const int VALIDATION_FAILED = 4;
        public const int DISK_FULL = 5;
        public const int UNKNOWN = 99;
    }

}
