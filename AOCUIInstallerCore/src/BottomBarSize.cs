/*
 * Holds a named size choice and its path, one per install/options/option element; ExistsDir
 * matches its Path case-sensitively.
 */
namespace AOC_UI_Installer_Core
{
    public class BottomBarSize
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string path;

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public BottomBarSize(string aName, string aPath)
        {
            this.Name = aName;
            this.Path = aPath;
        }
    }
}
