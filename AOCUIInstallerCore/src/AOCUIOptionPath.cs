/*
 * Holds one per-size path entry of an option: a required integer sizeindex plus optional path and
 * topath.
 */
using System.Xml;

namespace AOC_UI_Installer_Core
{
    public class AOCUIOptionPath
    {

        public int sizeIndex;
        public string path;
        public string toPath;

        public AOCUIOptionPath()
        {

        }


        public void LoadXml(XmlNode optionNode)
        {
            // A missing sizeindex throws NullReferenceException and a non-numeric one
            // FormatException.
            this.sizeIndex = int.Parse(optionNode.Attributes["sizeindex"].Value);
            if (optionNode.Attributes["path"] != null)
            {
                this.path = optionNode.Attributes["path"].Value;
            }
            if (optionNode.Attributes["topath"] != null)
            {
                this.toPath = optionNode.Attributes["topath"].Value;
            }
        }
    }
}
