/*
 * Keeps a copy of release details taken from another IBmsReleaseInfo and raises PropertyChanged as
 * they are copied in. The private fields carry the DataMember marks, so data contract
 * serialization works even though every public property is read-only. In the shown code, CloneFrom
 * is the only method that writes those fields, and it passes each value through SetValue, which
 * assigns it and then notifies listeners under the matching property name.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Expand.Core.Setting {
    [DataContract]
    public class MemoryBmsReleaseInfo : IBmsReleaseInfo, INotifyPropertyChanged {
        [DataMember] private string fNotes;
        [DataMember] private string fVersion;
        [DataMember] private bool fIsLicensed;
        [DataMember] private long fVersionNumber;
        [DataMember] private bool fIsServerUpdateRequired;
        [DataMember] private DateTime fReleasedOn;
        [DataMember] private long fFileSize;
        [DataMember] private bool fIsClientUpdateRequired;

        /// <summary>
        /// The source must not be null, since CloneFrom reads its members without a check.
        /// </summary>
        public MemoryBmsReleaseInfo(IBmsReleaseInfo CloneFrom) {
            this.CloneFrom(CloneFrom);
        }
        public void CloneFrom(IBmsReleaseInfo Clone) {
            SetValue(nameof(Notes), ref fNotes, Clone.Notes);
            SetValue(nameof(Version), ref fVersion, Clone.Version);
            SetValue(nameof(VersionNumber), ref fVersionNumber, Clone.VersionNumber);
            SetValue(nameof(FileSize), ref fFileSize, Clone.FileSize);
            SetValue(nameof(IsServerUpdateRequired), ref fIsServerUpdateRequired, Clone.IsServerUpdateRequired);
            SetValue(nameof(ReleasedOn), ref fReleasedOn, Clone.ReleasedOn);
            SetValue(nameof(IsLicensed), ref fIsLicensed, Clone.IsLicensed);
            SetValue(nameof(IsClientUpdateRequired), ref fIsClientUpdateRequired, Clone.IsClientUpdateRequired);
        }

        /// <summary>
        /// Assigns and notifies unconditionally, with no equality test, so cloning an identical
        /// source still raises all eight notifications.
        /// </summary>
        public void SetValue<T>(string PropertyName, ref T ValueHolder, T Value) {
            ValueHolder = Value;
            OnChanged(PropertyName);
        }

        public string Notes => fNotes;
        public string Version => fVersion;
        public bool IsLicensed => fIsLicensed;
        public long VersionNumber => fVersionNumber;
        public bool IsServerUpdateRequired => fIsServerUpdateRequired;
        public DateTime ReleasedOn => fReleasedOn;
        public long FileSize => fFileSize;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        private void OnChanged(string PropertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }
        public bool IsClientUpdateRequired => fIsClientUpdateRequired;
    }
}
