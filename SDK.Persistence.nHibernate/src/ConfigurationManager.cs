/*
 * Builds the NHibernate configuration with Fluent NHibernate for a Jet database, taking mappings
 * from the domain context assembly. When CacheToDisk is set, it also keeps a binary-serialized
 * copy in connection.cfg under ConfigPath. GetConfiguration first tries Load, which uses the
 * cached file only if it is at least as new as the assembly, and then swaps in the current
 * connection string. Otherwise it rebuilds the configuration and, with caching on, calls Save.
 * Load and Save swallow file and serialization errors, so a bad cache just leads to a rebuild and
 * a failed write goes unnoticed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NHibernate.Cfg;
using FluentNHibernate.Cfg;
using System.IO;

namespace SDK.Persistence.nHibernate
{
    internal class ConfigurationManager
    {        
        internal class Settings
        {
            public string ConfigPath { get; set; }
            public Assembly DomainContextAssembly { get; set; }
            public string ConnectionString { get; set; }
            public bool CacheToDisk { get; set; }
        }

        private readonly Settings _settings;
        private readonly string _configFile;
        private Configuration _configuration;             // we hold onto the raw configuration to save.

        private const string ConnectionStringProperty = "connection.connection_string";

        internal ConfigurationManager(Settings settings)
        {
            _settings = settings;
            // With ConfigPath "C:\Cache" this gives "C:\Cache\connection.cfg"; a ConfigPath that
            // already ends in a backslash yields a doubled one.
            _configFile = _settings.ConfigPath + "\\connection.cfg";
        }

        internal Configuration GetConfiguration()
        {
            // try the cached configuration on disk first
            if (_settings.CacheToDisk)
            {
                Load();

                // config file pulled off disk - no future work needed.
                if (_configuration != null)
                {
                    return _configuration;
                }
            }

            // complete regeneration of the configuration
            _configuration = Fluently.Configure()
                .Database(FluentNHibernate.Cfg.Db.JetDriverConfiguration.Standard.ConnectionString(_settings.ConnectionString))
                .Mappings(m => m.FluentMappings.AddFromAssembly(_settings.DomainContextAssembly))
                .BuildConfiguration();
            // This is added after BuildConfiguration. With hbm2ddl.keywords set to none,
            // NHibernate neither reads reserved words from the database nor auto-quotes them. The
            // setting is serialized with the rest, so cached copies carry it too.
            _configuration.AddProperties(new Dictionary<string, string>() { { "hbm2ddl.keywords", "none" } });       // tell nhibernate to stop being silly

            if (_settings.CacheToDisk)
            {
                Save();
            }

            return _configuration;
        }

        private void Load()
        {
            if (ValidConfig())
            {
                _configuration = LoadConfigurationFromFile();

                // point the configuration at the right datasource at all times
                if (_configuration != null)
                    _configuration.Properties[ConnectionStringProperty] = _settings.ConnectionString;
            }
        }

        private Configuration LoadConfigurationFromFile()
        {
            Configuration configuration;

            try
            {
                using (FileStream file = File.Open(_configFile, FileMode.Open))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The as cast gives null if the file holds some other type. Like any exception
                    // caught below, that sends GetConfiguration on to a full rebuild.
                    configuration = deserializer.Deserialize(file) as Configuration;
                    file.Close();
                }
            }
            catch (System.Exception)
            {
                // failed to load
                configuration = null;
            }

            return configuration;
        }

        private void Save()
        {
            try
            {
                // ConfigPath is created first because File.Open with FileMode.Create does not
                // create missing directories.
                CreatePath();

                using (FileStream file = File.Open(_configFile, FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter fmt = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    fmt.Serialize(file, _configuration);
                    file.Close();
                }
            }
            catch (System.Exception)
            {
                // failed to save
            }
        }

        private void CreatePath()
        {
            if (!Directory.Exists(_settings.ConfigPath))
            {
                Directory.CreateDirectory(_settings.ConfigPath);
            }
        }

        private bool ValidConfig()
        {
            if (!File.Exists(_configFile))
            {
                return false;
            }

            FileInfo configFile = new FileInfo(_configFile);

            FileInfo assemblyFile = new FileInfo(_settings.DomainContextAssembly.Location);

            // The cache counts as stale once the assembly is rebuilt: a file written at 10:05
            // against an assembly written at 10:10 fails, while equal times pass.
            return configFile.LastWriteTime >= assemblyFile.LastWriteTime;
        }
    }
}
