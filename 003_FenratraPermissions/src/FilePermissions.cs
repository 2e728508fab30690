/*
 * Grants or strips file permissions by reading a file's access control list, changing it in memory
 * and writing the whole list back. One overload targets the account running the process through
 * its security identifier, the other an account named by a string.
 */
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;

namespace Fenratra.Permissions
{

    public static class FilePermissions
    {

        public enum AccessType
        {
            Add,
            Remove
        }

        public static void SetFileSecurity(string fileName, FileSystemRights rights, AccessControlType controlType, AccessType accessType)
        {
            SecurityIdentifier sid;
            using (var identity = WindowsIdentity.GetCurrent())
                sid = identity.User;
            var fileSecurity = File.GetAccessControl(fileName);

            switch (accessType)
            {
                case AccessType.Add:
                    fileSecurity.AddAccessRule(new FileSystemAccessRule(sid, rights, controlType));
                    break;
                case AccessType.Remove:
                    // Removes every rule for this account with the same allow or deny type,
                    // whatever rights it grants, so rights only matters when adding.
                    fileSecurity.RemoveAccessRuleAll(new FileSystemAccessRule(sid, rights, controlType));
                    break;
            }

            // Nothing reaches the file until here; an enum value outside Add and Remove still
            // rewrites the list unchanged.
            File.SetAccessControl(fileName, fileSecurity);
        }


        public static void SetFileSecurity(string fileName, string identity, FileSystemRights rights, AccessControlType controlType, AccessType accessType)
        {
            var fileSecurity = File.GetAccessControl(fileName);

            switch (accessType)
            {
                case AccessType.Add:
                    fileSecurity.AddAccessRule(new FileSystemAccessRule(identity, rights, controlType));
                    break;
                case AccessType.Remove:
                    // Same removal rule as above, matched by the account name instead.
                    fileSecurity.RemoveAccessRuleAll(new FileSystemAccessRule(identity, rights, controlType));
                    break;
            }

            File.SetAccessControl(fileName, fileSecurity);
        }
    }
}
