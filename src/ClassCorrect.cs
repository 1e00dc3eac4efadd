/*
 * Groups eleven string fields, each starting as an empty string rather than null, so unset values
 * read as empty; nothing here parses them.
 */
using System.Threading.Tasks;

namespace ALSAFEN
{
    public class ClassCorrect
    {
        public string Alpha = "";
        public string Parallel = "";
        public string Isc = "";
        public string Beta = "";
        public string Series = "";
        public string Voc = "";
        public string Rs = "";
        public string K = "";
        public string PmRt = "";
        public string PmJdg = "";
        public string FfJdg = "";
    }
}
