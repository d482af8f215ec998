/*
 * Describes one window: identifiers (Uuid, WindowNo), title, current module, advert visibility and
 * advisor id, all settable, plus three methods that report state, screen state and sub-screen as
 * strings.
 */
namespace LANBENOR.Model
{
    public interface IWindowInfo
    {
        string Uuid { get; set; }

        IModuleBaseInfo CurrentModule { get; set; }

        string WindowTitle
        {
            get;
            set;
        }

        int WindowNo
        {
            get;
            set;
        }

        /// <summary>
        /// 是否展示广告位
        /// </summary>
        bool AdvertisingVisible { get; set; }

        /// <summary>
        /// 当前跳转页投顾Id
        /// </summary>
        string AdvisorId { get; set; }

        string GetStateInfo();

        string GetScreenState();

        string GetSubScreen();
    }
}
