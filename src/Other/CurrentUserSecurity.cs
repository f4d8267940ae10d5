using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BelneNor.Other
{
    /// <summary>
    /// Tells whether the current user has a right on a folder or file. On Windows it reads the
    /// access rules; on Unix (Mono) the system's access() check answers for read and write.
    /// </summary>
    public class CurrentUserSecurity
    {
        private const int R_OK = 4;
        private const int W_OK = 2;
        private const int X_OK = 1;

        [DllImport("libc", SetLastError = true)]
        private static extern int access(string path, int mode);

        private static bool IsUnix
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
        }

        public bool HasAccess(DirectoryInfo directory, FileSystemRights right)
        {
            if (IsUnix)
                return access(directory.FullName, R_OK | W_OK | X_OK) == 0;
            return HasAccess(directory.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier)), right);
        }

        public bool HasAccess(FileInfo file, FileSystemRights right)
        {
            if (IsUnix)
                return access(file.FullName, R_OK | W_OK) == 0;
            return HasAccess(file.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier)), right);
        }

        /// <summary>
        /// The right is granted when a rule for the user or one of the user's groups allows all of
        /// it and no such rule denies any of it.
        /// </summary>
        private bool HasAccess(AuthorizationRuleCollection rules, FileSystemRights right)
        {
            WindowsIdentity user = WindowsIdentity.GetCurrent();
            bool allowed = false;
            bool denied = false;
            foreach (FileSystemAccessRule rule in rules)
            {
                if (!user.User.Equals(rule.IdentityReference) && !user.Groups.Contains(rule.IdentityReference))
                    continue;
                if (rule.AccessControlType == AccessControlType.Deny && (rule.FileSystemRights & right) != 0)
                    denied = true;
                if (rule.AccessControlType == AccessControlType.Allow && (rule.FileSystemRights & right) == right)
                    allowed = true;
            }
            return allowed && !denied;
        }
    }
}
