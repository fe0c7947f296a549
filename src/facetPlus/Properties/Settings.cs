namespace facetPlus.Properties
{
    /// <summary>
    /// Mono writes the settings that were never changed as empty values. Before saving, each value
    /// is set again so that every setting is written with its value.
    /// </summary>
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                foreach (System.Configuration.SettingsPropertyValue value in PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
