namespace GUI.WPF.Resources
{
    /// <summary>The program's icons by name, as pack URIs of the Icons folder.</summary>
    public static class MyAssets
    {
        public static readonly AssetPaths Items = new AssetPaths();

        public class AssetPaths
        {
            public string this[string name]
            {
                get { return string.Format("pack://application:,,,/Komnicator;component/Icons/{0}.png", name); }
            }
        }
    }

    /// <summary>Texts of the WPF part that are not localized.</summary>
    public static class StringRes
    {
        public static class Exceptions
        {
            public const string NotImplementedException = "{0} is not implemented";
        }
    }
}
