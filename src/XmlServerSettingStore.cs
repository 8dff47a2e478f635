/*
 * Keeps the server's settings (email, update info, sites and Windows service) in one JSON file
 * through Json.NET. Load reads the file, or starts empty when it is missing, and records the path
 * that Save and Reload later need. Nested objects are created on first read, so the getters never
 * return null, and because the properties are read-only Json.NET fills those existing instances
 * when reading. The IServerSettingStore members forward to the concrete properties and carry
 * JsonIgnore.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace Expand.Core.Setting
{
    public class XmlServerSettingStore : IServerSettingStore, ISettingStoreBase<IServerSettingStore>, IDisposable
    {

        XmlEmailSetting fEmail;
        List<XmlServerSiteSetting> fSites;
        XmlBmsUpdateInfo fUpdateInfo;
        string fStoreFilename;
        XmlServerWindowsServiceSetting fService;
        private bool disposedValue = false;

        public XmlEmailSetting Email
        {
            get
            {
                if (fEmail == null)
                {
                    fEmail = new XmlEmailSetting();
                }
                return fEmail;
            }
        }

        public XmlBmsUpdateInfo UpdateInfo
        {
            get
            {
                if (fUpdateInfo == null)
                {
                    fUpdateInfo = new XmlBmsUpdateInfo();
                }
                return fUpdateInfo;
            }
        }

        /// <summary>
        /// Read-only, so Json.NET appends each stored site to this list instead of replacing it.
        /// </summary>
        public List<XmlServerSiteSetting> Sites
        {
            get
            {
                if (fSites == null)
                {
                    fSites = new List<XmlServerSiteSetting>();
                }
                return fSites;
            }
        }

        /// <summary>
        /// Not written to the file; Load sets it, and Save and Reload fail while it is null.
        /// </summary>
        [JsonIgnore]
        public string StoreFilename
        {
            get
            {
                return fStoreFilename;
            }
            set
            {
                fStoreFilename = value;
            }
        }
        /// <summary>
        /// Returns a store bound to filename in every case: a missing file gives an empty store
        /// that a later Save creates, and JSON that deserializes to null also gives an empty store.
        /// Malformed JSON throws.
        /// </summary>
        public static XmlServerSettingStore Load(string filename)
        {
            XmlServerSettingStore Result;
            if (System.IO.File.Exists(filename))
            {
                Result = Newtonsoft.Json.JsonConvert.DeserializeObject<XmlServerSettingStore>(System.IO.File.ReadAllText(filename)) ?? new XmlServerSettingStore();
            }
            else
            {
                Result = new XmlServerSettingStore();
            }
            Result.StoreFilename = filename;
            return Result;
        }

        public XmlServerWindowsServiceSetting Service
        {
            get
            {
                if (fService == null)
                {
                    fService = new XmlServerWindowsServiceSetting();
                }
                return fService;
            }
        }

        /// <summary>
        /// Fixed at true, with no change tracking. Without JsonIgnore it is written on Save, and
        /// being read-only it is skipped on load.
        /// </summary>
        public bool HasUnsavedChanges
        {
            get
            {
                return true;
            }
        }

        [JsonIgnore]
        IEmailSetting IServerSettingStore.Email
        {
            get
            {
                return Email;
            }
        }

        [JsonIgnore]
        IBmsUpdateInfo IServerSettingStore.UpdateInfo
        {
            get
            {
                return UpdateInfo;
            }
        }

        /// <summary>
        /// Builds a new DevExpress ListMorpher around Sites on each access to present it as
        /// IList&lt;IServerSiteSetting&gt;.
        /// </summary>
        [JsonIgnore]
        IList<IServerSiteSetting> IServerSettingStore.Sites
        {
            get
            {
                return new DevExpress.Xpo.Helpers.ListMorpher<IServerSiteSetting, XmlServerSiteSetting>(Sites);
            }
        }

        [JsonIgnore]
        IServerWindowsServiceSetting IServerSettingStore.Service
        {
            get
            {
                return Service;
            }
        }

        /// <summary>
        /// Overwrites the whole file with the current state; a store made with new, not Load, has
        /// no filename and throws here.
        /// </summary>
        public void Save()
        {
            string Json = JsonConvert.SerializeObject(this);
            System.IO.File.WriteAllText(StoreFilename, Json);
        }

        public IServerSettingStore Reload()
        {
            // Fills this same instance from the file rather than building a new one, after dropping
            // the sites held, so only the file's sites remain. Throws if the file does not exist.
            Sites.Clear();
            JsonConvert.PopulateObject(System.IO.File.ReadAllText(StoreFilename), this);
            return this;
        }

        #region IDisposable Support
        /// <summary>
        /// Nothing is released: the if body is empty, so each call only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
            }

            disposedValue = true;
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
