/*
 * Saves one workspace Guid to a "DefaultWorkspace" file in the Settings folder of the user
 * configuration directory, and reads it back later. Record overwrites the file with a single
 * braced Guid. Retrieve returns the first line that parses as a Guid. Both methods swallow every
 * exception, so a failure is silent.
 */
using System;
using System.IO;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile
{
	public class DefaultWorkspaceRecorder
	{
		// constructors
		public DefaultWorkspaceRecorder()
		{
        }

		// interfaces
		public void Record(Guid workspaceId)
		{
			try
			{
				// Passing false overwrites the file, so only the most recently recorded Guid is
				// kept.
				StreamWriter writer = new StreamWriter(GetLastUsedWorkspaceFilePath(), false);

				try
				{
					writer.WriteLine("{0}", workspaceId.ToString("B"));
				}
				finally
				{
					writer.Dispose();
				}
			}
			catch
			{}
		}

		public Guid Retrieve()
		{
			Guid result = Guid.Empty;

			try
			{
				StreamReader reader = new StreamReader(GetLastUsedWorkspaceFilePath());

				try
				{
					// Lines that do not parse are skipped. If the file is missing or holds no
					// valid Guid, the result stays Guid.Empty.
					for (string line = reader.ReadLine(); (null != line); line = reader.ReadLine())
						try
						{
							// Trim removes stray whitespace, and the Guid constructor accepts the
							// braced "B" form that Record writes.
							result = new Guid(line.Trim());
							break;
						}
						catch
						{}
				}
				finally
				{
					reader.Dispose();
				}
			}
			catch
			{}
			
			return result;
		}

		// implementations
		private static string GetLastUsedWorkspaceFilePath()
		{
			string configDir = Path.Combine(ShellConfigurationDirectory.GetUserConfigDirectory(), "Settings");
			// The Settings folder is created if it is absent, so the writer does not fail on a
			// missing directory; Retrieve also does this.
			Directory.CreateDirectory(configDir);

			return Path.Combine(configDir, fileName);
		}

		// specifics
		private static readonly string fileName = "DefaultWorkspace";
	}
}
