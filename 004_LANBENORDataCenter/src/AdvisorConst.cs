/*
 * Defines string constants for each advisor: its ID, an advertising display name for some of them,
 * and the pack URI of its advertising image.
 */
namespace LANBENOR.DataCenter
{
    public class AdvisorConst
    {
        public const string AdvisorId_UniverseSignal = "49391";
        public const string AdvisorId_ThreePlankAxe = "49393";
        public const string AdvisorId_BullAndBearSignal = "49395";
        public const string AdvisorId_MasterOfTradersSignal = "50349";
        public const string AdvisorId_MasterOfKing = "50384";
        public const string AdvisorId_LimitUpPioneer = "49397";
        /// <summary>
        /// Being const, each value is copied into every assembly that uses it at compile time, so
        /// changing one requires rebuilding those assemblies too.
        /// </summary>
        public const string AdvertisingName_LimitUpPioneer = "超短狙击";
        public const string AdvisorId_UltrashortSniper = "50366";
        public const string AdvertisingName_UltrashortSniper = "超短狙击";
        public const string AdvertisingPath_BullAndBearSignal = "pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/advertising_MTK.png";
        public const string AdvertisingPath_UniverseSignal = "pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/advertising_Yu.png";
        public const string AdvertisingPath_ThreePlankAxe = "pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/advertising_Zhou.png";
        public const string AdvertisingPath_LimitUpPioneer = "pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/advertising_DXBK.png";
        public const string AdvertisingPath_MasterOfTradersSignal = "pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/advertising_MT.png";
        public const string AdvertisingPath_UltrashortSniper = "pack://application:,,,/LANBENOR.ControlsLibrary;component/Resources/advertising_DXB.png";
    }
}
