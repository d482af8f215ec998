/*
 * Sends only records marked SAVE, as one '|'-joined line, through the BuryPointHelper singleton.
 */
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 埋点记录上报：SAVE 为 true 的记录按字段以 '|' 连接交给 BuryPointHelper
    /// </summary>
    public class BuryPointManager : Singleton<BuryPointManager>
    {
        public void AddBuriedPoint(BuryPoint bp)
        {
            if (bp == null || !bp.SAVE)
            {
                return;
            }
            // Seven fields in this fixed order, each as its text, give six separators.
            Singleton<BuryPointHelper>.Instance.SendBuryPoint(string.Join("|", bp.E_TYPE, bp.E_MODULE, bp.TypeName, bp.NAME, bp.TAGNAME, bp.DETAIL, bp.KEY_ID));
        }
    }
}
