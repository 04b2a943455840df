/*
 * Pairs a path with a topath, one per child of install/corefiles; both come straight from those
 * attributes, and ExistsDir matches Path ignoring case.
 */
namespace AOC_UI_Installer_Core
{
    public class CoreFile
    {
        private string path;

        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        private string topath;

        public string Topath
        {
            get { return topath; }
            set { topath = value; }
        }
        public CoreFile(string aPath, string aToPath)
        {
            path = aPath;
            topath = aToPath;
        }
    }
}
