using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using NetFwTypeLib;
using Sage.Common.Syndication;
using Sage.Integration.Client;
using Sage.SData.Service.Config;

namespace CalbeTro.Platform.SharedData
{
    #region SDATA WEB SERVICE
    /// <summary>
    /// Process-wide singleton over the service configuration; the first access deletes any per-user
    /// VirtualStore copy of the config file and then loads it.
    /// </summary>
    public sealed class SDataServiceConfig : ServiceConfiguration
    {
        //Singleton that contains SData Entity List and SData configuration filename
        #region Singleton Implementation

        #region Singleton members

        private static object syncRoot = new Object();
        /// <summary>
        /// Volatile so the unlocked null check in Instance never sees a partly constructed object.
        /// </summary>
        private static volatile SDataServiceConfig instance;
        #endregion

        //Singleton constructor
        private SDataServiceConfig() 
        {
            //Exceptionally we inforce the "VirtualStore" behaviour:
            //If the SData configuration file is present in 
            // Users/User_Name/AppData/Local/VirtualStore/Program Files/Common Files/Sage SData 2.0/
            // BUT not found by base.Load()
            // We delete the "virtual" config file and retry Load().

            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string configVirtualFolderPath = System.IO.Path.Combine(specialFolder, "virtualstore");
            // Substring(3) assumes a rooted path such as a drive letter, colon and backslash, so
            // the rest can be appended under the VirtualStore folder.
            string filename = base.Filename.Substring(3); //we remove the drive letter
            string virtualStoreFilename = System.IO.Path.Combine(configVirtualFolderPath, filename);
            if (!string.IsNullOrEmpty(specialFolder))
            {
                // Deleting the redirected copy before Load() makes the service configuration read
                // the real file instead of a stale per-user one.
                if (File.Exists(virtualStoreFilename))
                    File.Delete(virtualStoreFilename);
            }

            //Load SDataServiceConfig
            Load();
        }

        public static SDataServiceConfig Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once created, the inner
                // one stops two threads both constructing.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SDataServiceConfig();
                        }
                    }
                }

                return instance;
            }
        }
        #endregion
    }
    #endregion
}
