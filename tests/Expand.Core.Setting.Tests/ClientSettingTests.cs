/*
 * Checks the client store's hardware key, its remote host list and the menu icon list. It also
 * reads a release info from its stored XML, copies it, and counts the change notices that
 * CloneFrom raises.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace Expand.Core.Setting.Tests {
    public class ClientSettingTests {
        [Fact]
        public void ClientStoreKeepsItsKeyRemoteHostsAndMenuIcons() {
            var store = new MemoryClientSettingStore();
            // The key is not empty and is the same on each read, so it is not made afresh on every
            // get.
            Assert.NotEqual(Guid.Empty, store.HardwareKey);
            Assert.Equal(store.HardwareKey, store.HardwareKey);

            var host = new MemoryRemoteSiteSetting { Title = "Head office" };
            store.RemoteHosts.Add(host);
            Assert.Same(host, Assert.Single(store.RemoteHosts));

            store.Client.IconsMoveToMenu.Add("Reports");
            // The cast shows that a name added through the interface lands in
            // MemoryClientSetting's own list.
            Assert.Equal(new[] { "Reports" }, ((MemoryClientSetting)store.Client).IconsMoveToMenu);
        }

        [Fact]
        public void ReleaseInfoIsReadFromItsStoredFormAndCloned() {
            // Element names are the private field names and appear in alphabetical order, which
            // DataContractSerializer expects for members with no explicit order.
            const string xml = "<MemoryBmsReleaseInfo xmlns=\"http://schemas.datacontract.org/2004/07/Expand.Core.Setting\">"
                + "<fFileSize>2048</fFileSize><fIsClientUpdateRequired>true</fIsClientUpdateRequired><fIsLicensed>true</fIsLicensed>"
                + "<fIsServerUpdateRequired>true</fIsServerUpdateRequired><fNotes>Fixes</fNotes><fReleasedOn>2026-01-02T03:04:05</fReleasedOn>"
                + "<fVersion>4.2.1</fVersion><fVersionNumber>40201</fVersionNumber></MemoryBmsReleaseInfo>";
            var read = (MemoryBmsReleaseInfo)new DataContractSerializer(typeof(MemoryBmsReleaseInfo)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

            // The copy constructor carries every value that was read, as the asserts below check
            // one by one.
            var clone = new MemoryBmsReleaseInfo(read);
            Assert.Equal("Fixes", clone.Notes);
            Assert.Equal("4.2.1", clone.Version);
            Assert.Equal(40201, clone.VersionNumber);
            Assert.Equal(2048, clone.FileSize);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), clone.ReleasedOn);
            Assert.True(clone.IsServerUpdateRequired);
            Assert.True(clone.IsClientUpdateRequired);
            Assert.True(clone.IsLicensed);

            // The clone already equals read, yet CloneFrom must raise PropertyChanged exactly once
            // for each IBmsReleaseInfo property, so notices come even for unchanged values.
            var changed = new List<string>();
            clone.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            clone.CloneFrom(read);
            Assert.Equal(typeof(IBmsReleaseInfo).GetProperties().Select(p => p.Name).OrderBy(n => n), changed.OrderBy(n => n));
        }
    }
}
