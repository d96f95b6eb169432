/*
 * Copies .PIB files, matched without regard to case, from the SourceDir install parameter straight
 * into TargetDir, and JPG, GIF and BMP images into a graphics subfolder created under it,
 * overwriting existing copies. Uninstall deletes every file under TargetDir, subfolders included,
 * but leaves the folders themselves.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;


namespace ReplaceInfoBase
{
	[RunInstaller(true)]
	public class InfoBaseInstaller : System.Configuration.Install.Installer
	{
		public InfoBaseInstaller()
		{
		}
		/// <summary>
		/// Any exception is thrown again as an InstallException, so only a whole copy leaves the install
		/// reported as successful.
		/// </summary>
		public override void Install (IDictionary stateSaver)
		{
			try
			{
				base.Install (stateSaver);

				String sSourceDir	= Context.Parameters["SourceDir"];
				String sTargetDir	= Context.Parameters["TargetDir"];

				DirectoryInfo diSource = new DirectoryInfo(sSourceDir);
				FileInfo[] fiSource = diSource.GetFiles("*.*");
				String sExtension, sTargetFile, sExtensionList;

				foreach (FileInfo fiFile in fiSource)
				{
					sExtension = fiFile.Extension;
					if (sExtension.ToUpper() == ".PIB")
					{
						// The path is built by plain concatenation, so TargetDir must end with a
						// separator: "C:\App\" plus "a.pib" gives "C:\App\a.pib".
						sTargetFile = sTargetDir + fiFile.Name;
	
						File.Copy(fiFile.FullName, sTargetFile, true);
					}
					else
					{
						sExtensionList = "JPG GIF BMP";
						// ".jpg" becomes "JPG" and is found in the split list; a file with no
						// extension gives an empty string and is skipped.
						if (Array.IndexOf(sExtensionList.Split(' '), sExtension.TrimStart('.').ToUpper()) != -1)
						{
							Directory.CreateDirectory(sTargetDir + "graphics");
							sTargetFile = sTargetDir + @"graphics\" + fiFile.Name;
	
							File.Copy(fiFile.FullName, sTargetFile, true);
						}
					}
				}
			}
			catch (Exception exError)
			{
				throw new InstallException(exError.Message, exError);
			}
		}	
		public override void Uninstall ( IDictionary savedState)
		{
			try
			{
				base.Uninstall (savedState);

				String sTargetDir	= Context.Parameters["TargetDir"];

				DirectoryInfo diTarget = new DirectoryInfo(sTargetDir);
				// Every file found is removed, not only the ones Install copied.
				FileInfo[] fiTarget = diTarget.GetFiles("*.*", SearchOption.AllDirectories);

				foreach (FileInfo fiFile in fiTarget)
				{
					File.Delete(fiFile.FullName);
	
				}
			}
			catch (Exception exError)
			{
				throw new InstallException(exError.Message, exError);
			}
		}	
	}	
}
