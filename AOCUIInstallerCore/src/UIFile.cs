/*
 * Holds a UI's display name and file name plus an Exclude flag, which starts false and changes
 * only through its setter.
 */
namespace AOC_UI_Installer_Core
{
    public class UIFile
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        private bool exclude;

        public bool Exclude
        {
            get { return exclude; }
            set { exclude = value; }
        }

        /// <summary>
        /// The first argument becomes Name and the second FileName.
        /// </summary>
        public UIFile(string UIName, string UIFileName)
        {
            this.fileName = UIFileName;
            this.name = UIName;
        }

    }
}
