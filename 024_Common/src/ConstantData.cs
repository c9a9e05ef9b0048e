namespace Common
{
    /// <summary>File types the program writes.</summary>
    public static class SorData
    {
        public const string FILETYPE_BACKUP = ".bak";
    }

    /// <summary>Titles of the program's own dialogs.</summary>
    public static class ConstantData
    {
        public const string SuperAceBackup = "SuperACE Backup";
        public const string SuperAceRestore = "SuperACE Restore";
    }
}
