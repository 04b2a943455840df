/*
 * Reads one selectable option from an XML element: a required name, optional path, topath and
 * previewpath, a selected flag, and one AOCUIOptionPath per child element for per-size paths.
 * AOCUIOptionGroup creates one of these for each of its children.
 */
using System.Collections.Generic;
using System.Xml;

namespace AOC_UI_Installer_Core
{
    public class AOCUIOption
    {
        public string optionName;
        public string path;
        public string toPath;
        public bool selected;
        public string previewPath;


        public List<AOCUIOptionPath> optionPaths;

        public AOCUIOption()
        {
            
        }


        public void LoadXml(XmlNode optionNode) {
            // A missing name attribute throws here, before any child is read.
            this.optionName = optionNode.Attributes["name"].Value;
            this.optionPaths = new List<AOCUIOptionPath>();

            // Every child element is read as a size path, so a child without sizeindex throws.
            foreach(XmlNode node in optionNode.SelectNodes("*")){
                AOCUIOptionPath newPath = new AOCUIOptionPath();
                newPath.LoadXml(node);
                this.optionPaths.Add(newPath);
            }

            // Absent attributes leave these fields untouched, null on a fresh object; ExistsFile
            // later lowercases path.
            if (optionNode.Attributes["path"] != null)
            {
                this.path = optionNode.Attributes["path"].Value;
            }
            if (optionNode.Attributes["topath"] != null)
            {
                this.toPath = optionNode.Attributes["topath"].Value;
            }
            if (optionNode.Attributes["previewpath"] != null)
            {
                this.previewPath = optionNode.Attributes["previewpath"].Value;
            }
            if (optionNode.Attributes["selected"] != null)
            {
                // bool.Parse accepts only true or false in any letter case; other text throws
                // FormatException.
                this.selected = bool.Parse(optionNode.Attributes["selected"].Value);
            }
            else
            {
                this.selected = false;
            }
        }


    }
}
