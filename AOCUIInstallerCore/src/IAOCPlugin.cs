/*
 * Plugin contract: a name, a description, and a WinForms control built from the given AOCPaths.
 */
using System;
using System.Windows.Forms;
using AOC_UI_Installer_Core;

namespace AOC_UI_Installer_Core
{
	public interface IAOCPlugin
	{
		String PluginName { get; }
		String Description { get; }
		UserControl Initialize(AOCPaths aocPaths);
	}
}
