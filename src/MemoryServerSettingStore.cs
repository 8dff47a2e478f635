/*
 * Serves as a server settings store kept in memory: each part is created on first read, Reload
 * returns this instance, Dispose does nothing, and HasUnsavedChanges reports a field that starts
 * false. Save persists nothing; it only makes each site's lite HTTP transport share the address of
 * its HTTP transport.
 */
using DevExpress.Xpo.Helpers;
using System;
using System.Collections.Generic;

namespace Expand.Core.Setting {
    public class MemoryServerSettingStore : IServerSettingStore, ISettingStoreBase<IServerSettingStore>, IDisposable {
        private MemoryBmsUpdateInfo fUpdateInfo;
        private MemoryEmailSetting fEmail;
        private bool fHasUnsavedChanges;
        private List<MemoryServerSiteSetting> fDbHosts;
        private MemoryServerWindowsServiceSetting fService;

        public IBmsUpdateInfo UpdateInfo {
            get {
                if (fUpdateInfo == null) fUpdateInfo = new MemoryBmsUpdateInfo();
                return fUpdateInfo;
            }
        }

        public MemoryEmailSetting Email {
            get {
                if (fEmail == null) fEmail = new MemoryEmailSetting();
                return fEmail;
            }
        }
        IEmailSetting IServerSettingStore.Email => Email;

        public bool HasUnsavedChanges => fHasUnsavedChanges;
        public List<MemoryServerSiteSetting> DbHosts {
            get {
                if (fDbHosts == null) fDbHosts = new List<MemoryServerSiteSetting>();
                return fDbHosts;
            }
        }

        /// <summary>
        /// Each read wraps DbHosts in a new ListMorpher, so sites added or removed through it
        /// change DbHosts itself.
        /// </summary>
        public IList<IServerSiteSetting> Sites => new ListMorpher<IServerSiteSetting, MemoryServerSiteSetting>(DbHosts);

        public MemoryServerWindowsServiceSetting Service {
            get {
                if (fService == null) fService = new MemoryServerWindowsServiceSetting();
                return fService;
            }
        }

        IServerWindowsServiceSetting IServerSettingStore.Service => this.Service;

        public void Save() {
            // Reading Sites creates DbHosts if needed; with no sites nothing happens. A site whose
            // HttpTransport.Address is X ends with LiteHttpTransport.Address X as well.
            foreach (var item in Sites) {
                item.LiteHttpTransport.Address = item.HttpTransport.Address;
            }
        }

        public void Dispose() {

        }

        public IServerSettingStore Reload() {
            return this;
        }
    }
}
