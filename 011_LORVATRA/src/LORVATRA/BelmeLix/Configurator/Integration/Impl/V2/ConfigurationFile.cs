/*
 * Opens a .config file through ConfigurationManager using an exe file map and exposes the loaded
 * configuration object and its appSettings section. Path resolution happens once, in the
 * constructor. A relative name is tried under the app domain's config directory, then under the
 * executing assembly's directory. If neither holds the file, the name is used as given. HasFile
 * reports whether the mapped file really exists on disk.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl.V2
{
    internal class ConfigurationFile
    {
        private readonly Configuration _config;

        /// <summary>
        /// Both null and empty names throw ArgumentNullException; ConfigurationUserLevel.None opens
        /// the file without per-user configuration levels.
        /// </summary>
        public ConfigurationFile(string configFilename)
        {
            if (string.IsNullOrEmpty(configFilename))
            {
                throw new ArgumentNullException("configFilename");
            }

            var fileMap = new ExeConfigurationFileMap() { ExeConfigFilename = GetConfigFileFullPath(configFilename) };
            _config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }

        public Configuration Configuration
        {
            get
            {
                return _config;
            }
        }

        /// <summary>
        /// Both checks must agree, so a mapped path with no file behind it reports false.
        /// </summary>
        public bool HasFile
        {
            get
            {
                // Mono reports HasFile for a mapped file that does not exist; Windows does not.
                return _config.HasFile && File.Exists(_config.FilePath);
            }
        }

        public AppSettingsSection AppSettings
        {
            get { return _config.AppSettings; }
        }

        /// <summary>
        /// Search order example for "app.config": the app domain config directory first, then the
        /// executing assembly's directory, otherwise "app.config" unchanged. Rooted paths are
        /// returned without checking that they exist.
        /// </summary>
        private static string GetConfigFileFullPath(string configFilename)
        {
            if (Path.IsPathRooted(configFilename))
            {
                return configFilename;
            }

            string ret;

            if (TryFullPathName(GetAppConfigPath(), configFilename, out ret))
            {
                return ret;
            }

            if (TryFullPathName(GetExecutingAssemblyConfigPath(), configFilename, out ret))
            {
                return ret;
            }

            return configFilename;
        }

        /// <summary>
        /// On a missing file, path still holds the combined name, but callers use it only when true
        /// is returned.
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
            // Uses the directory of the app domain's own configuration file.
            return new FileInfo(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).DirectoryName;
        }

        private static string GetExecutingAssemblyConfigPath()
        {
            // Only a null location is screened; any other value is passed to FileInfo to take its
            // directory.
            var location = Assembly.GetExecutingAssembly().Location;

            if (location != null)
            {
                return new FileInfo(location).DirectoryName;
            }

            return null;
        }
    }
}
