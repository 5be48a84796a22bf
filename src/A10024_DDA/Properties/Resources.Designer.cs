using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace A10024_DDA.Properties;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new ResourceManager("A10024_DDA.Properties.Resources", typeof(Resources).Assembly);
            }
            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
        set
        {
            resourceCulture = value;
        }
    }

    internal static Bitmap About => (Bitmap)ResourceManager.GetObject("About", resourceCulture);

    internal static string animas => ResourceManager.GetString("animas", resourceCulture);

    internal static string AnimasInstructionText => ResourceManager.GetString("AnimasInstructionText", resourceCulture);

    internal static Bitmap confirmation_icon => (Bitmap)ResourceManager.GetObject("confirmation_icon", resourceCulture);

    internal static string ContactInformationTeldario => ResourceManager.GetString("ContactInformationTeldario", resourceCulture);

    internal static string ContactInformationTeldarioXT => ResourceManager.GetString("ContactInformationTeldarioXT", resourceCulture);

    internal static string Copyright => ResourceManager.GetString("Copyright", resourceCulture);

    internal static Bitmap dialog_bg => (Bitmap)ResourceManager.GetObject("dialog_bg", resourceCulture);

    internal static Bitmap error_icon => (Bitmap)ResourceManager.GetObject("error_icon", resourceCulture);

    internal static Bitmap exclamation_icon => (Bitmap)ResourceManager.GetObject("exclamation_icon", resourceCulture);

    internal static Icon teldario => (Icon)ResourceManager.GetObject("teldario", resourceCulture);

    internal static Bitmap teldario_bg => (Bitmap)ResourceManager.GetObject("teldario_bg", resourceCulture);

    internal static Bitmap teldario_bg_view => (Bitmap)ResourceManager.GetObject("teldario_bg_view", resourceCulture);

    internal static Bitmap Teldario_Logotype_NoTagline_White => (Bitmap)ResourceManager.GetObject("Teldario_Logotype_NoTagline_White", resourceCulture);

    internal static Icon glookoresearchuploader => (Icon)ResourceManager.GetObject("glookoresearchuploader", resourceCulture);

    internal static Icon TeldarioUploaderforTeldarioXT => (Icon)ResourceManager.GetObject("TeldarioUploaderforTeldarioXT", resourceCulture);

    internal static Bitmap TeldarioXT_Logotype_NoTagline_White => (Bitmap)ResourceManager.GetObject("TeldarioXT_Logotype_NoTagline_White", resourceCulture);

    internal static Bitmap Information_icon => (Bitmap)ResourceManager.GetObject("Information_icon", resourceCulture);

    internal static Bitmap keylock_icon => (Bitmap)ResourceManager.GetObject("keylock_icon", resourceCulture);

    internal static Bitmap scanning_icon => (Bitmap)ResourceManager.GetObject("scanning_icon", resourceCulture);

    internal static Bitmap UploaderNarrow => (Bitmap)ResourceManager.GetObject("UploaderNarrow", resourceCulture);

    internal static Bitmap user_active_icon => (Bitmap)ResourceManager.GetObject("user_active_icon", resourceCulture);

    internal static Bitmap user_icon => (Bitmap)ResourceManager.GetObject("user_icon", resourceCulture);
}
