using System.CodeDom.Compiler;
using System.Configuration;

namespace A10024_DDA.Properties;

[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
internal sealed class Settings : ApplicationSettingsBase
{
    private static Settings defaultInstance = (Settings)Synchronized(new Settings());

    public static Settings Default => defaultInstance;

    public Settings()
    {
    }

    [ApplicationScopedSetting]
    [DefaultSettingValue("TELDARIO")]
    public string Variant => (string)this["Variant"];
}
