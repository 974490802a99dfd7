namespace seldafen.Properties
{
    using System.Drawing;

    /// <summary>
    /// The images of the command buttons, embedded from the Resources folder (blank placeholders).
    /// </summary>
    internal class Resources
    {
        internal static Bitmap close { get { return Load("close"); } }
        internal static Bitmap maximize { get { return Load("maximize"); } }
        internal static Bitmap restore { get { return Load("restore"); } }
        internal static Bitmap minimize { get { return Load("minimize"); } }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("seldafen.Resources." + name + ".png"));
        }
    }
}
