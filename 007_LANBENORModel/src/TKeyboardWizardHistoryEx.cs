/*
 * Maps one keyboard-wizard visit to a row of the TKeyboardWizardHistoryEx table. The key joins the
 * record type and the security code, so there is one row per type and code pair. Both constructors
 * stamp Time with the current timestamp and set sPlateName to an empty string.
 * TKeyboardWizardOverlayHistory derives from it without adding members, so it has the same columns
 * and key rule.
 */
using LANBENOR.Utility;
using SqlSugar;
using System;

namespace LANBENOR.Model
{
    /// <summary>
    /// 键盘精灵访问记录历史
    /// </summary>
    [SugarTable("TKeyboardWizardHistoryEx")]
    public class TKeyboardWizardHistory
    {
        private string _guid;
        /// <summary>
        /// Guid 类型 + sDtSecCode
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, Length = 128, IsNullable = false)]
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private string _sDtSecCode;
        /// <summary>
        /// 访问代码
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        private string _sCHNShortName;
        /// <summary>
        /// 简称
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string sCHNShortName
        {
            get { return _sCHNShortName; }
            set { _sCHNShortName = value; }
        }
        private string _sPlateName;
        /// <summary>
        /// 板块名称
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string sPlateName
        {
            get { return _sPlateName; }
            set { _sPlateName = value; }
        }

        private int _time;
        /// <summary>
        /// 时间戳
        /// </summary>
        [SugarColumn(IsNullable = false)]
        public int Time
        {
            get { return _time; }
            set { _time = value; }
        }

        private string _type;
        /// <summary>
        /// 类型 数据来源
        /// </summary>
        [SugarColumn(Length = 128, IsNullable = false)]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Even the parameterless constructor fills Time from DateTime.Now and makes sPlateName
        /// empty rather than null. Guid, sDtSecCode, sCHNShortName and Type stay null.
        /// </summary>
        public TKeyboardWizardHistory()
        {
            Time = DateTimeUtil.GetTimeStamp(DateTime.Now);
            sPlateName = string.Empty;
        }

        public TKeyboardWizardHistory(string type, string secCode)
        {
            // The time is taken when the object is built, not when it is saved.
            Time = DateTimeUtil.GetTimeStamp(DateTime.Now);
            sPlateName = string.Empty;
            sDtSecCode = secCode;
            Type = type;
            // The key is a plain concatenation with no separator. For example, type "A" and code
            // "0001" give "A0001". The key is computed once here and is not refreshed if Type or
            // sDtSecCode change later.
            Guid = string.Format("{0}{1}", Type, sDtSecCode); //由类型+sDtSecCode组成
        }
    }

    /// <summary>
    /// 浮层键盘精灵访问历史记录
    /// </summary>
    public class TKeyboardWizardOverlayHistory : TKeyboardWizardHistory
    { }
}
