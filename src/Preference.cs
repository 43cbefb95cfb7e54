/*
 * Loads one PreferenceData when constructed and saves it back only when Record is called. Loading
 * tries the per-user XML file first, then the common one, then falls back to defaults. Saving
 * always writes the per-user file. Both paths combine a ShellConfigurationDirectory location with
 * the fixed file name. Read and write failures are swallowed, so callers always get a usable
 * object and never see an error.
 */
#region using

using System;
using Agilent.BELDEREX.InterOpModels;
using System.IO;
using System.Xml.Serialization;

#endregion

namespace Agilent.BELDEREX.Profile
{
    public class Preference
    {
        private const string fileName = "Preference.xml";

        private PreferenceData preferenceData;

        public Preference()
        {
            // Read once here; changes made through AutoWorkspaceSelection stay in memory until
            // Record.
            preferenceData = SecurePreferenceData();
        }

        #region property

        /// <summary>
        /// Whether AutoWorkspaceSelection is enable or disable.
        /// </summary>
        public bool AutoWorkspaceSelection
        {
            get { return preferenceData.AutoWorkspaceSelection; }
            set { preferenceData.AutoWorkspaceSelection = value; }
        }

        #endregion

        /// <summary>
        /// Record preferenceData.
        /// </summary>
        public void Record()
        {
            // Every exception is caught and dropped, so a failed save is silent and the caller
            // cannot detect it.
            try
            {
                // Done first because FileStream does not create missing directories.
                SecureUserDirectory();
				// FileMode.Create overwrites any existing user file entirely rather than merging
				// with it.
				using( FileStream stream = new FileStream( UserFile, FileMode.Create ) )
                {
					XmlSerializer serializer = new XmlSerializer( typeof( PreferenceData ) );
					serializer.Serialize( stream, preferenceData );
                }
            }
            catch
            {
            }
        }

        #region inner

        private static string CommonDirectoryPath
        {
            get { return ShellConfigurationDirectory.GetCommonConfigDirectory(); }
        }

        private static string UserDirectoryPath
        {
            get { return ShellConfigurationDirectory.GetUserConfigDirectory(); }
        }

        private static string CommonFile
        {
            get { return Path.Combine( CommonDirectoryPath, fileName ); }
        }

        private static string UserFile
        {
            get { return Path.Combine( UserDirectoryPath, fileName ); }
        }

        /// <summary>
        /// Return valid preferenceData or invalid one.
        /// </summary>
        private static PreferenceData SecurePreferenceData()
        {
            // The user file takes priority; if it exists but cannot be read or parsed, the common
            // file is tried next rather than defaults.
            if( File.Exists( UserFile ) )
            {
                try
                {
                    return Retrieve( UserFile );
                }
                catch
                {
                }
            }

			if( File.Exists( CommonFile ) )
			{
                try
                {
					return Retrieve( CommonFile );
                }
                catch
                {
                }
			}

            // Reached when neither file loads, giving AutoWorkspaceSelection false.
            return new PreferenceData();
        }

        /// <summary>
        /// Retrieve preferenceData from file.
        /// </summary>
		/// <exception cref="IOException"></exception>
		/// <exception cref="InvalidOperationException"></exception>
		private static PreferenceData Retrieve( string file )
        {
			// FileMode.Open throws if the file is missing; the callers check existence first and
			// catch anything thrown here.
			using( FileStream stream = new FileStream( file, FileMode.Open ) )
			{
				XmlSerializer serializer = new XmlSerializer( typeof( PreferenceData ) );
				return (PreferenceData)serializer.Deserialize( stream );
			}
        }

        /// <summary>
        /// Secure user directory.
        /// </summary>
        private static void SecureUserDirectory()
        {
            try
            {
                // Failure is ignored here; if the directory still does not exist, the FileStream
                // in Record throws and that is swallowed too.
                if( !Directory.Exists( UserDirectoryPath ) )
                {
                    Directory.CreateDirectory( UserDirectoryPath );
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
