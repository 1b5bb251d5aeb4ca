using System.Drawing;

namespace Prüfsystem.Properties
{
    /// <summary>Die Bilder der Formulare; Logo und Knopfbilder sind leere Platzhalter.</summary>
    internal static class Resources
    {
        internal static Image logo_gr_full_V2_p180 { get { return new Bitmap(180, 60); } }
        internal static Image OK { get { return new Bitmap(16, 16); } }
        internal static Image Cancel { get { return new Bitmap(16, 16); } }
    }
}
