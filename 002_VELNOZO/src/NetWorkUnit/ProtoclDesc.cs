/*
 * Holds the system and function names that describe one protocol pair.
 */
namespace NetWorkUnit
{
    public class ProtoclDesc
    {
        public string SystemName;
        public string FunctionName;
    }
}
