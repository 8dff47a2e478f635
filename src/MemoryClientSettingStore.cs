/*
 * Acts as a client settings store kept only in memory: each part is created on first read, Save
 * does nothing, HasUnsavedChanges is always false and Reload returns this same instance.
 */
using DevExpress.Xpo.Helpers;
using System;
using System.Collections.Generic;

namespace Expand.Core.Setting {
    public class MemoryClientSettingStore : IClientSettingStore, ISettingStoreBase<IClientSettingStore> {
        private Guid fHardwareKey;
        private MemoryEmailSetting fEmail;
        private List<MemoryRemoteSiteSetting> fRemoteHosts;
        private MemoryClientSetting fClient;

        public Guid HardwareKey {
            get {
                // Guid.Empty means unset: the first read makes a random key and keeps it, so later
                // reads agree; assigning Guid.Empty makes the next read create a new key.
                if (fHardwareKey == Guid.Empty) fHardwareKey = Guid.NewGuid();
                return fHardwareKey;
            }
            set => fHardwareKey = value;
        }

        public Guid IHardwareKey => HardwareKey;

        public IEmailSetting Email {
            get {
                if (fEmail == null) fEmail = new MemoryEmailSetting();
                return fEmail;
            }
        }

        public IList<IRemoteSiteSetting> RemoteHosts {
            get {
                if (fRemoteHosts == null) fRemoteHosts = new List<MemoryRemoteSiteSetting>();
                // Each read builds a new ListMorpher over the same backing list, so edits through
                // any wrapper reach fRemoteHosts.
                return new ListMorpher<IRemoteSiteSetting, MemoryRemoteSiteSetting>(fRemoteHosts);
            }
        }

        public IClientSetting Client {
            get {
                if (fClient == null) fClient = new MemoryClientSetting();
                return fClient;
            }
        }

        public void Save() { }
        public bool HasUnsavedChanges => false;

        public IClientSettingStore Reload() {
            return this;
        }
    }
}
