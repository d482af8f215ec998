using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Utility
{
    /// <summary>
    /// WMI对象信息
    /// </summary>
    public class ManagementObjectInfo
    {
        #region 属性

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get;
            set;
        }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {
            get;
            set;
        }
        /// <summary>
        /// 标识号
        /// </summary>
        public string IdentifyingNumber
        {
            get;
            set;
        }
        /// <summary>
        /// UUID
        /// </summary>
        public string UUID
        {
            get;
            set;
        }
        /// <summary>
        /// 验证UUID是否有效
        /// </summary>
        public bool IsUUIDVaild
        {
            // Returns false for a null or empty UUID, when the upper-cased UUID contains any
            // listed fragment, or when it consists only of zeros.
            get 
            {
                if (string.IsNullOrEmpty(UUID))
                {
                    return false;
                }
                // Matching is by substring anywhere in the value, except for "0", which matches
                // only a value made up entirely of zeros and hyphens.
                List<string> noUUIDList = new List<string>() { "0", "12345678", "A1A1A1", "D4AF5E34-B69", "87654321", "A11CD40A-07C" };

                if (noUUIDList.Any(o => o == "0" ? UUID.Trim('0', '-').Length == 0 : UUID.ToUpper().Contains(o))) 
                {
                    return false;      
                }

                return true; 
            }
        }
        #endregion
    }
}
