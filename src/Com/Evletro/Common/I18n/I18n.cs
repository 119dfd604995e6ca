/*
 * Looks up localized strings by key in one resource table embedded in this assembly, under the
 * current UI culture.
 */
using System.Resources;

namespace Com.Evletro.Common.I18n
{
    public static class I18n
    {
        private static readonly ResourceManager _strings = new ResourceManager("Evletro.Common.I18n.Strings", typeof(I18n).Assembly);

        public static string Get(string key)
        {
            return _strings.GetString(key);
        }
    }
}
