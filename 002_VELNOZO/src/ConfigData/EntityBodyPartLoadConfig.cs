using System.Collections.Generic;

namespace ConfigData
{
    /// <summary>
    /// The body-part load config (JSON): the body table, one attachment table per body part, and
    /// the parts that share another part's table.
    /// </summary>
    public class EntityBodyPartLoadConfig
    {
        public string bodyConfig;
        public List<EntityBodyPartLoadConfigFile> loadConfig = new List<EntityBodyPartLoadConfigFile>();
        public List<EntityBodyPartRedirect> redirect = new List<EntityBodyPartRedirect>();
    }

    /// <summary>
    /// The attachment table file of one body part, the part given by its eBodyParts number.
    /// </summary>
    public class EntityBodyPartLoadConfigFile
    {
        public int bodyPart;
        public string bodyFile;
    }

    /// <summary>
    /// Part bodyPart1 uses the table of part bodyPart0.
    /// </summary>
    public class EntityBodyPartRedirect
    {
        public int bodyPart0;
        public int bodyPart1;
    }
}
