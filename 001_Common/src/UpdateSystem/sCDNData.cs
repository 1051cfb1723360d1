/*
 * Internal struct holding a CDN URL, a server version number and a resource list string.
 */
namespace UpdateSystem
{
    struct sCDNData
    {
        public string cdnUrl;
        public int serverVersion;
        public string ResourceList;
    }
}
