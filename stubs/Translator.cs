// Stand-in for the host's translation library (not here): the English texts of the ids the panels use.
using System.Collections.Generic;

namespace Seer.Internationalization
{
    public enum ResourceID
    {
        T_2811,
        T_3019,
        T_VE510_AlarmOnAnyMetadata,
        T_VE510_AlarmOnAnyMatch
    }

    public static class Translator
    {
        private static readonly Dictionary<ResourceID, string> English = new Dictionary<ResourceID, string>
        {
            { ResourceID.T_2811, "The %1 does not require any configuration." },
            { ResourceID.T_3019, "Alarm Type" },
            { ResourceID.T_VE510_AlarmOnAnyMetadata, "Alarm on any metadata" },
            { ResourceID.T_VE510_AlarmOnAnyMatch, "Alarm on metadata that contains:" }
        };

        public static string GetString(ResourceID id)
        {
            return English[id];
        }
    }
}
