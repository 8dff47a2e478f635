/*
 * Client preferences: skin and palette, last server and username, font and tab sizes, RDP
 * resolution and legacy client choice, menu icon options, display flags and last window position.
 * IconsMoveToMenu is get-only, so callers change its contents instead of replacing it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Expand.Core.Setting
{
    public interface IClientSetting: IProxySetting
    {

        string Skin { get; set; }

        string SkinPalette { get; set; }

        string LastServerAddress { get; set; }

        string LastUsername { get; set; }

        int FontSize { get; set; }

        int TabSize { get; set; }

        string RDPResolution { get; set; }

        bool UseSmallMenuIcons { get; set; }

        IList<string> IconsMoveToMenu { get; }

        bool ShowDetailHeaders { get; set; }

        bool ShowExpandedMaterials { get; set; }

        Rectangle LastWindowPosition { get; set; }

        bool UseLegacyRDPClient { get; set; }
    }
}
