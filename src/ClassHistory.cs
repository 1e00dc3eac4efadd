/*
 * Pairs a job code with a job name; both start null.
 */
namespace ALSAFEN
{
    public class ClassHistory
    {
        public string JobCode;           //工番
        public string JobName;           //工事名称
    }
}
