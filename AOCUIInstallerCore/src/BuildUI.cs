/*
 * Writes a minimal AOCUIInstaller.xml into a UI's folder and then zips that folder. The XML has an
 * install root named after the UI, an empty corefiles list and an options element with index 0
 * holding one option with an empty path, the shape AOCInstallerXml.LoadXml reads; with no version
 * attribute, that loader falls back to 1.0.
 */
using System.Xml;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace AOC_UI_Installer_Core
{
    public class BuildUI
    {
        private string uiName;
        private string aocCustomDir;

        public BuildUI(string UIName, string AOCCustomDir)
        {
            this.uiName = UIName;
            this.aocCustomDir = AOCCustomDir;
        }

        public void Build()
        {
            XmlDocument doc = new XmlDocument();

            // The comment before the root does not hinder loading, since
            // SelectSingleNode("install") matches the element.
            XmlComment comment = doc.CreateComment("This is AOC install xml for " + uiName);
            doc.AppendChild(comment);
            XmlNode xInstall = doc.CreateElement("install");
            doc.AppendChild(xInstall);

            XmlAttribute attr = doc.CreateAttribute("name");
            attr.Value = uiName;
            xInstall.Attributes.Append(attr);

            XmlNode xCoreFiles = doc.CreateElement("corefiles");
            xInstall.AppendChild(xCoreFiles);

            XmlNode xOptions = doc.CreateElement("options");
            attr = doc.CreateAttribute("index");
            attr.Value = "0";
            xOptions.Attributes.Append(attr);

            XmlNode xOption = doc.CreateElement("option");
            attr = doc.CreateAttribute("name");
            attr.Value = uiName;
            xOption.Attributes.Append(attr);
            attr = doc.CreateAttribute("path");
            attr.Value = "";
            xOption.Attributes.Append(attr);

            xOptions.AppendChild(xOption);

            xInstall.AppendChild(xOptions);

            doc.Save(Path.Combine(this.aocCustomDir, "AOCUIInstaller.xml"));


            //Compress
            FastZip fastZip = new FastZip();
            DirectoryInfo co = new DirectoryInfo(aocCustomDir);
            // The XML is saved first so it lands inside the archive, which goes into the parent
            // folder as UIName.zip rather than into the folder being zipped; true includes
            // subfolders.
            fastZip.CreateZip(Path.Combine(co.Parent.FullName, uiName + ".zip"), aocCustomDir, true, "");
        }
    }
}
