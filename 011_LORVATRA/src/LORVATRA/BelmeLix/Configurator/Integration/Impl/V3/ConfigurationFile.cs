namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V3
{

    using System;
    using System.Configuration;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Opens a named .config file as a standalone Configuration, looked up beside the host
    /// application's config file or else beside this assembly.
    /// </summary>
    internal class ConfigurationFile
    {
        private readonly Configuration _config;

        public ConfigurationFile(string configFilename)
        {
            // Both null and empty are rejected, and both are reported as ArgumentNullException.
            if (string.IsNullOrEmpty(configFilename))
            {
                throw new ArgumentNullException("configFilename");
            }

            // Create your ExeConfigurationFileMap and map it to your file path.
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap
            {
                ExeConfigFilename = GetConfigFileFullPath(configFilename)
            };

            // Call OpenMappedExeConfiguration and pass it the ExeConfigurationFileMap you created.
            _config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Exposes the loaded configuration as is. HasFile reports whether the resolved path
        /// actually existed.
        /// </summary>
        public Configuration Configuration
        {
            get { return _config; }
        }

        public bool HasFile
        {
            // Mono difference: Mono reports HasFile for a mapped file that does not exist; Windows does not.
            get { return _config.HasFile && File.Exists(_config.FilePath); }
        }

        public AppSettingsSection AppSettings
        {
            get
            {
                return _config.AppSettings;
            }
        }

        /// <summary>
        /// Rooted paths are returned as given. A relative name goes to the first directory where
        /// the file exists, and otherwise comes back unchanged so that the loader reports it.
        /// </summary>
        private static string GetConfigFileFullPath(string configFilename)
        {
            if (Path.IsPathRooted(configFilename))
            {
                return configFilename;
            }
            else
            {
                // first assume the directory of the configuration file that the appdomain was initialized with
                string fullPathName;
                // This is checked first, so a copy beside the host's config wins over one beside
                // the assembly.
                if (TryFullPathName(GetAppConfigPath(), configFilename, out fullPathName))
                {
                    return fullPathName;
                }
                else
                {
                    // separately attempt to look in the assembly itself, since the AppDomain configuration doesn't seem to affect this
                    if (TryFullPathName(GetExecutingAssemblyConfigPath(), configFilename, out fullPathName))
                    {
                        return fullPathName;
                    }
                    else
                    {
                        return configFilename; // this will give a reasonable error message when the configuration is loaded
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the directory is unknown or the combined file does not exist. The
        /// path is still set in the second case, but callers ignore it.
        /// </summary>
        private static bool TryFullPathName(string dir, string filename, out string path)
        {
            path = null;
            if (dir == null)
            {
                return false;
            }

            path = Path.Combine(dir, filename);
            return File.Exists(path);
        }

        // Fetches an absolute path to the directory containing the configuration file for the currently executing AppDomain.
        private static string GetAppConfigPath()
        {
            // If the AppDomain has no configuration file, FileInfo throws here before the assembly
            // directory is ever tried.
            FileInfo appDomainConfigFileInfo = new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return appDomainConfigFileInfo.DirectoryName;
        }

        // Fetches an absolute path to the directory containing the executing assembly, not the one that initialized the AppDomain.
        private static string GetExecutingAssemblyConfigPath()
        {
            // Location can be empty for assemblies loaded from bytes. Only null is guarded here.
            string location = Assembly.GetExecutingAssembly().Location;
            return location != null ? new FileInfo(location).DirectoryName : null;
        }
    }
}
