/*
 * Carries two ints as a protocol struct, iSubCmd under tag 0 and eCaidanNo under tag 1. WriteTo
 * and ReadFrom use the same tags, and Display prints both by property name.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MarenCaidanRsp : ProtocolStruct
    {
        #region 成员变量
        int subCmd;             /// <summary> 子命令</summary>
        /// <summary>
        /// Both ints start at 0 and are written and read as given, with no range check on either.
        /// </summary>
        int caidanNo;           /// <summary> 默认菜单指针</summary>

        #endregion 成员变量

        #region 构造函数
        public MarenCaidanRsp() { }
        #endregion 构造函数

        #region 属性
        /// <summary> 子命令</summary>
        public int iSubCmd
        {
            get { return subCmd; }
            set { subCmd = value; }
        }

        /// <summary> 默认菜单指针</summary>
        public int eCaidanNo
        {
            get { return caidanNo; }
            set { caidanNo = value; }
        }

        #endregion 属性

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);
            output.Write(iSubCmd, 0);
            output.Write(eCaidanNo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current values are passed in and the results are assigned back, overwriting what
            // was set before.
            iSubCmd = _is.Read(iSubCmd, 0, false);
            eCaidanNo = _is.Read(eCaidanNo, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);
            pd.Display(iSubCmd, "iSubCmd");
            pd.Display(eCaidanNo, "eCaidanNo");
        }

        #endregion 流操作
    }
}
