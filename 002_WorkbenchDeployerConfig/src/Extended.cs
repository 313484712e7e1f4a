using System.DirectoryServices;

namespace WorkbenchDeployerConfig
{
    public static class Extended
    {
        public static string GetDomainName(this DirectoryEntry source)
        {
            if (source.SchemaClassName != "domainDNS")
            {
                // No parent means the top was reached without a domain, so empty string.
                if (source.Parent == null) return "";
                // Recursion climbs one parent per call until an entry whose schema class is
                // domainDNS is reached.
                return GetDomainName(source.Parent);
            }
            return source.Properties["Name"].Value.ToString();
        }
    }
}
