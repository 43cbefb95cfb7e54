// Stand-in: the shell's configuration folders. The user folder is a setting: the environment
// variable PROFILE_CONFIG_DIR, else <ApplicationData>/Profile; the common folder is its "Common" subfolder.
using System;
using System.IO;

namespace Agilent.BELDEREX.InterOpModels
{
    public static class ShellConfigurationDirectory
    {
        public static string GetUserConfigDirectory()
        {
            string dir = Environment.GetEnvironmentVariable("PROFILE_CONFIG_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Profile");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string GetCommonConfigDirectory()
        {
            return Path.Combine(GetUserConfigDirectory(), "Common");
        }
    }
}
