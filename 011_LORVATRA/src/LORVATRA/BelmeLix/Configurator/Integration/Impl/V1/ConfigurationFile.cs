/*
 * Opens a named .NET configuration file as a Configuration object and exposes that object, its
 * HasFile flag and its appSettings section. The constructor first resolves the name to a path. A
 * rooted path is used as is. Otherwise the file is looked for beside the application's own config
 * file, then beside the executing assembly. If neither location has it, the bare name is used.
 */
namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V1
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// The configuration file.
    /// </summary>
    internal class ConfigurationFile
    {
        private readonly Configuration _config;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationFile"/> class.
        /// </summary>
        /// <param name="configFilename">
        /// The config filename.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when the config filename is null or empty.
        /// </exception>
        public ConfigurationFile(string configFilename)
        {
            if (string.IsNullOrEmpty(configFilename))
            {
                throw new ArgumentNullException("configFilename");
            }

            var map = new ExeConfigurationFileMap { ExeConfigFilename = GetConfigFileFullPath(configFilename) };
            // ConfigurationUserLevel.None opens only the mapped file, with no user-level
            // configuration. The path given may point to a file that does not exist, which HasFile
            // then exposes.
            _config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Gets Configuration.
        /// </summary>
        public Configuration Configuration
        {
            get
            {
                return _config;
            }
        }

        /// <summary>
        /// Gets a value indicating whether HasFile.
        /// </summary>
        public bool HasFile
        {
            get
            {
                return _config.HasFile;
            }
        }

        /// <summary>
        /// Gets AppSettings.
        /// </summary>
        public AppSettingsSection AppSettings
        {
            get
            {
                return _config.AppSettings;
            }
        }

        /// <summary>
        /// For example, with "settings.config", the application config in folder A and the assembly
        /// in folder B: A/settings.config is returned if it exists, otherwise B/settings.config if
        /// that exists, otherwise "settings.config" unchanged.
        /// </summary>
        private static string GetConfigFileFullPath(string configFilename)
        {
            if (Path.IsPathRooted(configFilename))
            {
                return configFilename;
            }

            string fileSpec;
            
            if (TryFullPathName(GetAppConfigPath(), configFilename, out fileSpec))
            {
                return fileSpec;
            }
                
            return TryFullPathName(GetExecutingAssemblyConfigPath(), configFilename, out fileSpec) ? fileSpec : configFilename;
        }

        /// <summary>
        /// Returns false with path null when dir is null. Otherwise path holds the combined name
        /// even when the file is missing, but callers use it only when the result is true.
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

        private static string GetAppConfigPath()
        {
            return new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).DirectoryName;
        }

        /// <summary>
        /// Returns null when Location is null, which TryFullPathName treats as no folder to search.
        /// </summary>
        private static string GetExecutingAssemblyConfigPath()
        {
            var path = Assembly.GetExecutingAssembly().Location;

            return path != null
                   ? new FileInfo(path).DirectoryName
                   : null;
        }
    }
}
