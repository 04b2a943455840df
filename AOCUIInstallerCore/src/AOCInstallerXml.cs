/*
 * Reads an installer descriptor into memory: the install element's name and version, a default
 * index from install/options, core file pairs from install/corefiles, size choices from
 * install/options/option and option groups from install/options/optiongroup. Each LoadXml call
 * rebuilds the three lists, so nothing from an earlier load survives. ExistsDir and ExistsFile
 * search those lists by path and return the match as object, or null.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AOC_UI_Installer_Core
{
	public class AOCInstallerXml
	{
		private string uiName;
		private string version;
		private List<CoreFile> coreFiles;
		private List<BottomBarSize> sizes;
		List<AOCUIOptionGroup> optionGroups;
		private int defaultBarIdx;

		public string UIName
		{
			get { return uiName; }
			set { uiName = value; }
		}

		public string Version
		{
			get { return version; }
			set { version = value; }
		}


		public List<CoreFile> CoreFiles
		{
			get { return coreFiles; }
			set { coreFiles = value; }
		}

		public List<BottomBarSize> Sizes
		{
			get { return sizes; }
			set { sizes = value; }
		}
		public List<AOCUIOptionGroup> OptionGroups
		{
			get { return optionGroups; }
			set { optionGroups = value; }
		}

		public int DefaultBarIdx
		{
			get { return defaultBarIdx; }
			set { defaultBarIdx = value; }
		}

		public AOCInstallerXml()
		{
			this.coreFiles = new List<CoreFile>();
			this.sizes = new List<BottomBarSize>();
			optionGroups = new List<AOCUIOptionGroup>();
		}

		/// <summary>
		/// Core files are compared ignoring case and win over sizes, which are compared exactly;
		/// for example "Data" matches a core file path "data" but not a size path "data".
		/// </summary>
		public object ExistsDir(string dirName)
		{
			foreach (CoreFile coreFile in this.coreFiles)
			{
				if (coreFile.Path.ToLower().Equals(dirName.ToLower()))
				{
					return coreFile;
				}
			}

			foreach (BottomBarSize size in this.Sizes)
			{
				if (size.Path.Equals(dirName))
				{
					return size;
				}
			}
			return null;
		}

		public void LoadXml(XmlDocument Doc)
		{
			XmlNode root = Doc.SelectSingleNode("install");
			// Without an install root, UIName and Version keep their earlier values, null on a
			// fresh instance.
			if (root != null)
			{
				if (root.Attributes["name"] != null)
				{
					this.UIName = root.Attributes["name"].Value;
				}
				else
				{
					this.UIName = "Unknown UI";
				}

				if (root.Attributes["version"] != null)
				{
					this.Version = root.Attributes["version"].Value;
				}
				else
				{
					this.Version = "1.0";
				}
			}

			// install/options and install/corefiles must exist, since their nodes are used without
			// a null check; a non-numeric index makes int.Parse throw.
			if (Doc.SelectSingleNode("install/options").Attributes["index"] != null)
			{
				this.DefaultBarIdx = int.Parse(Doc.SelectSingleNode("install/options").Attributes["index"].Value);
			}
			else
			{
				this.DefaultBarIdx = 0;
			}

			//Load Core
			this.CoreFiles = new List<CoreFile>();
			XmlNodeList nodes = Doc.SelectSingleNode("install/corefiles").SelectNodes("*");
			foreach (XmlNode node in nodes)
			{
				// Each core file element must carry both path and topath, otherwise reading Value
				// throws.
				string path = node.Attributes["path"].Value;
				string toPath = node.Attributes["topath"].Value;
				this.CoreFiles.Add(new CoreFile(path, toPath));
			}

			//Load Size			
			this.Sizes = new List<BottomBarSize>();
			nodes = Doc.SelectNodes("install/options/option");
			foreach (XmlNode node in nodes)
			{
				this.Sizes.Add(new BottomBarSize(node.Attributes["name"].Value, node.Attributes["path"].Value));
			}

			nodes = Doc.SelectNodes("install/options/optiongroup");
			this.OptionGroups = new List<AOCUIOptionGroup>();
			foreach (XmlNode node in nodes)
			{
				AOCUIOptionGroup newOptionGroup = new AOCUIOptionGroup();
				newOptionGroup.LoadXml(node);
				// A group that LoadXml skipped (no name or description) is left out.
				if (newOptionGroup.options != null)
				{
					this.OptionGroups.Add(newOptionGroup);
				}
			}
		}

		public void LoadXml(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			this.LoadXml(doc);
		}


		public object ExistsFile(string fileName)
		{
			// Only groups kept by LoadXml are searched, so options is not null here; the first
			// option whose path matches ignoring case wins.
			foreach (AOCUIOptionGroup optionGroup in this.optionGroups)
			{
				foreach (AOCUIOption option in optionGroup.options)
				{
					if (option.path.ToLower().Equals(fileName.ToLower()))
					{
						return option;
					}
				}
			}
			return null;
		}
	}


}
