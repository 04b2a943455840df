/*
 * Derives the game's folder paths from one root with Path.Combine, recomputing each on every get
 * so a new AOCPath moves them all; for example root C:\Game gives HUDPath
 * C:\Game\Data\Gui\Customized\Views\HUD. TempPath is stored separately and follows nothing.
 */
using System.IO;

namespace AOC_UI_Installer_Core
{
    public class AOCPaths
    {
        private string path;

        public string AOCPath
        {
            get { return path; }
            set { path = value; }
        }

        public string GuiPath {
            get { return Path.Combine(this.path, "Data\\Gui"); }            
        }

        public string CustomizedPath
        {
            get { return Path.Combine(GuiPath, "Customized"); }
        }

        public string HUDPath
        {
            get { return Path.Combine(CustomizedPath,"Views\\HUD"); }
        }

        public string ViewPath
        {
            get { return Path.Combine(CustomizedPath, "Views"); }
        }

        public string ScriptPath
        {
            // ScriptPath hangs off the root itself, not off Data\Gui.
            get { return Path.Combine(path, "scripts"); }
        }

        public string DefaultHudPath
        {
            get { return Path.Combine(GuiPath, "Default\\Views\\HUD"); }
        }

        public string DefaultPath {
            get { return Path.Combine(GuiPath, @"Default"); }
        }

        private string tempPath;
        public string TempPath {
            get { return tempPath; }
            set { tempPath = value; }
        }

        /// <summary>
        /// Path.Combine throws on a null root, so every derived getter needs AOCPath set.
        /// </summary>
        public AOCPaths(string PathToAOC)
        {
            this.AOCPath = PathToAOC;
        }
    }
}
