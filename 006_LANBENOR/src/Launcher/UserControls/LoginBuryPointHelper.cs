/*
 * Builds login tracking events as "&"-joined key/value content and passes them to the general
 * BuryPointHelper singleton. LoadBaseInfo collects user, client version and machine GUID on a
 * background task and caches the result in _baseInfoContent. SendBuryPoint appends that cached
 * text to every event. Events sent before the task has finished therefore carry an empty base-info
 * segment, because String.Format writes a null argument as empty.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Launcher.UserControls
{
    public class LoginBuryPointHelper : Singleton<LoginBuryPointHelper>
    {
        private HardwareInfo _hardwareInfo;
        private OSSystemInfo _OSSystemInfo;
        private string _baseInfoContent;

        public LoginBuryPointHelper()
        {
        }

        public string BaseInfoContent
        {
            get
            {
                return _baseInfoContent;
            }
        }

        void SaveBaseInfo(string content)
        {
            _baseInfoContent = content;
        }

        public void LoadBaseInfo()
        {
            Task.Run(() => OnlineLoadBaseInfo());
        }

        /// <summary>
        /// type picks the event id prefix and the frame. An empty type gives "pc_btnclk_",
        /// "portlet" and "banner" get their own prefixes and frames, and any other value gives
        /// "pc_style_" with the login frame. An empty behavior uses the page-event key instead. For
        /// example, behavior "前往注册" with no type gives event_id "pc_btnclk_前往注册".
        /// </summary>
        public void SendBuryPoint(string behavior, BuryPoint_EventType event_type,
            BuryPoint_ActionType action_type, string targetId = "", string type = "", BuryPoint_LogType logType = BuryPoint_LogType.STAY, BuryPoint_Color color = BuryPoint_Color.NORMAL)
        {
            BuryPointModel bp = new Model.BuryPointModel
            {
                task_number = BuryPointConstants.LOGIN_TASKNUMBER,
                screen_state = string.Empty,
                subscreen = BuryPointConstants.LOGIN_SUBSCREEN,
                target_id = targetId,
            };
            if (string.IsNullOrEmpty(type))
            {
                bp.event_id = string.IsNullOrEmpty(behavior) ? BuryPointConstants.LOGIN_PAGEEVENT_KEY : string.Format("pc_btnclk_{0}", behavior);
                bp.frameid = BuryPointConstants.LOGIN_KEY;
            }
            else if (type == "portlet")
            {
                bp.event_id = string.IsNullOrEmpty(behavior) ? BuryPointConstants.PORTLET_PAGEEVENT_KEY : string.Format("pc_portlet_style_{0}", behavior);
                bp.frameid = BuryPointConstants.PORTLET_FRAMEPAGE_KEY;
            }
            else if (type == "banner")
            {
                bp.event_id = string.IsNullOrEmpty(behavior) ? BuryPointConstants.HOME_BANNER_PAGEEVENT_KEY : string.Format("pc_home_banner_style_{0}", behavior);
                bp.frameid = BuryPointConstants.HOME_BANNER_FRAMEPAGE_KEY;
            }
            else
            {
                bp.event_id = string.IsNullOrEmpty(behavior) ? BuryPointConstants.LOGIN_PAGEEVENT_KEY : string.Format("pc_style_{0}", behavior);
                bp.frameid = BuryPointConstants.LOGIN_KEY;
            }

            // Both timestamps come from two separate DateTime.Now reads, so they can differ
            // slightly.
            BuryPointStatusInfo bpStatus = new BuryPointStatusInfo
            {
                createtime = DateTimeUtil.GetTimeStamp(DateTime.Now).ToString(),
                opentime = DateTimeUtil.GetTimeStamp(DateTime.Now).ToString(),
                event_type = AttributeExtend.GetBuryPointKey(event_type),
                action_type = AttributeExtend.GetBuryPointKey(action_type),
                color = AttributeExtend.GetBuryPointKey(color),
                log_type = AttributeExtend.GetBuryPointKey(logType)
            };
            // Manual events, such as those sent when an error dialog is shown, carry no open time.
            if (event_type == BuryPoint_EventType.manual)
            {
                bpStatus.opentime = string.Empty;
            }
            StringBuilder str = new StringBuilder(bp.GetContent());
            // The result is model content, "&", status content, "&", base info, then
            // "&app_version=" followed by the tenant id.
            str.AppendFormat("{2}{0}{2}{1}{2}app_version={3}", bpStatus.GetContent(), this.BaseInfoContent, "&", CoreConfig.TenantId);
            Singleton<BuryPointHelper>.Instance.SendBuryPoint(str.ToString());
        }

        /// <summary>
        /// This runs on a thread-pool thread started by LoadBaseInfo. The OS and hardware objects
        /// are fetched only while their fields are still null. The cached content is replaced only
        /// after the whole string has been built.
        /// </summary>
        private void OnlineLoadBaseInfo()
        {
            if (_OSSystemInfo == null)
            {
                _OSSystemInfo = Singleton<ComputerInfoHelper>.Instance.OSSystemInfo;
            }
            if (_hardwareInfo == null)
            {
                _hardwareInfo = Singleton<ComputerInfoHelper>.Instance.HardwareInfo;
            }
            string content = new BuryPointBaseInfo()
            {
                user_number = DataCenterContext.UserAlias,
                client_type = string.Format("{0}_{1}", LANBENOR.Core.CoreConfig.CurrentAppVersion, "UEMClient"),
                client_version = Singleton<UpdateHandler>.Instance.Updater.CurrentVersion.ToString(),
                platform = "win32",
                guid = Singleton<ComputerInfoHelper>.Instance.Guid,
            }.GetContent();
            SaveBaseInfo(content);
        }
    }
}
