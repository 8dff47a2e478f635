/*
 * Holds client display and connection preferences in memory; all are auto-properties with type
 * defaults except the icon list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Expand.Core.Setting {
    [Serializable]
    public class MemoryClientSetting : IClientSetting, IProxySetting {
        public MemoryClientSetting() : base() {
        }

        public string Skin { get; set; }
        public int TabSize { get; set; }
        public string LastServerAddress { get; set; }
        public string LastUsername { get; set; }
        public int FontSize { get; set; }
        public string RDPResolution { get; set; }
        public bool ShowDetailHeaders { get; set; }
        public bool ShowExpandedMaterials { get; set; }
        public Rectangle LastWindowPosition { get; set; }
        public bool UseWebProxy { get; set; }

        private List<string> fIconsMoveToMenu;
        public bool UseSmallMenuIcons { get; set; }
        public bool UseLegacyRDPClient { get; set; }

        /// <summary>
        /// Lazily creates an empty list, so a read never returns null even after null was assigned;
        /// the next read replaces it.
        /// </summary>
        public List<string> IconsMoveToMenu {
            get {
                if (fIconsMoveToMenu == null) fIconsMoveToMenu = new List<string>();
                return fIconsMoveToMenu;
            }
            set => fIconsMoveToMenu = value;
        }

        /// <summary>
        /// Exposes the same list object, so changes made through the interface alter the stored
        /// list.
        /// </summary>
        IList<string> IClientSetting.IconsMoveToMenu => IconsMoveToMenu;

        public string SkinPalette { get; set; }
    }
}
