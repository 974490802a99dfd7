namespace iShow_V2.Properties
{
    using System.Drawing;

    /// <summary>
    /// The skin images, embedded from the Resources folder (blank placeholders).
    /// </summary>
    internal class Resources
    {
        internal static Bitmap BarBack_副本 { get { return Load("BarBack_副本"); } }
        internal static Bitmap is2 { get { return Load("is2"); } }
        internal static Bitmap chinaz2 { get { return Load("chinaz2"); } }
        internal static Bitmap chinaz15 { get { return Load("chinaz15"); } }
        internal static Bitmap chinaz18 { get { return Load("chinaz18"); } }
        internal static Bitmap chinaz44 { get { return Load("chinaz44"); } }
        internal static Bitmap chinaz52 { get { return Load("chinaz52"); } }
        internal static Bitmap chinaz59 { get { return Load("chinaz59"); } }
        internal static Bitmap chinaz64 { get { return Load("chinaz64"); } }
        internal static Bitmap chinaz71 { get { return Load("chinaz71"); } }
        internal static Bitmap chinaz80 { get { return Load("chinaz80"); } }
        internal static Bitmap chinaz85 { get { return Load("chinaz85"); } }
        internal static Bitmap gchinaz2 { get { return Load("gchinaz2"); } }
        internal static Bitmap gchinaz15 { get { return Load("gchinaz15"); } }
        internal static Bitmap gchinaz18 { get { return Load("gchinaz18"); } }
        internal static Bitmap gchinaz44 { get { return Load("gchinaz44"); } }
        internal static Bitmap gchinaz52 { get { return Load("gchinaz52"); } }
        internal static Bitmap gchinaz59 { get { return Load("gchinaz59"); } }
        internal static Bitmap gchinaz64 { get { return Load("gchinaz64"); } }
        internal static Bitmap gchinaz71 { get { return Load("gchinaz71"); } }
        internal static Bitmap gchinaz80 { get { return Load("gchinaz80"); } }
        internal static Bitmap gchinaz85 { get { return Load("gchinaz85"); } }

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("iShow_V2.Resources." + name + ".png"));
        }
    }
}
