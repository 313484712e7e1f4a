/*
 * Walks up a directory entry's parents until it reaches a domainDNS object and returns that
 * object's Name, or an empty string once no parent is left.
 */
using System.DirectoryServices;

namespace WorkbenchDeployerConfig
{
    public static class Extended
    {
        public static string GetDomainName(this DirectoryEntry source)
        {
            if (source.SchemaClassName != "domainDNS")
            {
                var parent = source.Parent;
                if (parent == null) return "";
                // Each parent fetched here is disposed after its lookup, while the caller's own
                // entry is left undisposed.
                using (parent) return GetDomainName(parent);
            }
            return source.Properties["Name"].Value.ToString();
        }
    }
}
