/*
 * Pairs a culture name with an ApplicationSetting; the constructor creates a default setting, so
 * it starts non-null.
 */
using System;

namespace LormeNix
{
    [Serializable]
    public class ApplicationVariable
    {
        public string DefaultCulture { get; set; } = "";
        public ApplicationSetting ApplicationSetting { get; set; }

        public ApplicationVariable()
        {
            DefaultCulture = "";
            ApplicationSetting = new ApplicationSetting();
        }
    }
}
