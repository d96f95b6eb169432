using System;
using System.Collections;
using System.Configuration.Install;


namespace ReplaceInfoBase
{
	/// <summary>
	/// Plays the host's part (InstallUtil or a setup's custom action): hands /Name=value
	/// arguments to InfoBaseInstaller, then installs, or uninstalls with /u.
	/// </summary>
	public class InstallExample
	{
		public static void Main (String[] sArgs)
		{
			InfoBaseInstaller ibiInstaller = new InfoBaseInstaller();
			// Not new InstallContext(null, sArgs): Mono's keeps the slash in each name and lowercases every value.
			ibiInstaller.Context = new InstallContext();

			foreach (String sArg in sArgs)
			{
				int iEquals = sArg.IndexOf('=');
				if (iEquals != -1)
					ibiInstaller.Context.Parameters[sArg.Substring(1, iEquals - 1)] = sArg.Substring(iEquals + 1);
			}

			if (Array.IndexOf(sArgs, "/u") != -1)
				ibiInstaller.Uninstall(null);
			else
				ibiInstaller.Install(new Hashtable());
		}
	}
}
