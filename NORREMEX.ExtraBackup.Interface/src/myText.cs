namespace NORREMEX.ExtraBackup.Interface
{
    public static class myText
    {
        /// <summary>The order page (no scheme).</summary>
        public static string orderlink = "www.vendor.example/order/extrabackup";
    }
}

namespace NORREMEX.ExtraBackup.Interface.Restore
{
    public static class FileWorks
    {
        /// <summary>The time format of the log.</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
