/*
 * Reads a named, described group of options; options stays null when name or description is
 * missing, which AOCInstallerXml uses to drop the group, and otherwise holds one AOCUIOption per
 * child element.
 */
using System.Collections.Generic;
using System.Xml;

namespace AOC_UI_Installer_Core
{
    public class AOCUIOptionGroup
    {
        public string groupName;
        public List<AOCUIOption> options;
        public string description;

        public AOCUIOptionGroup()
        {
            
        }
        public void LoadXml(XmlNode optionGroupNode)
        {
            if (optionGroupNode.Attributes["name"] != null && optionGroupNode.Attributes["description"] != null)
            {
                this.options = new List<AOCUIOption>();
                this.groupName = optionGroupNode.Attributes["name"].Value;
                this.description = optionGroupNode.Attributes["description"].Value;

                foreach (XmlNode node in optionGroupNode.SelectNodes("*"))
                {
                    AOCUIOption newOption = new AOCUIOption();
                    newOption.LoadXml(node);
                    this.options.Add(newOption);
                }
            }

        }

        /// <summary>
        /// Returns the first option whose selected flag is set, or null if none is; the group must
        /// have been loaded, since a null options list throws.
        /// </summary>
        public AOCUIOption GetSelectedOption() {
            foreach(AOCUIOption option in this.options){
                if (option.selected)
                {
                    return option;
                }
            }
            return null;
        }

    }
}
