/*
 * Protocol struct that pairs a module type with a module version, both ints, serialized under tags
 * 0 and 1.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Core 
{
    public sealed class ModuleVersion : Protocol.ProtocolStruct
    {
        #region 字段
        private int _eModuleType = 0;
        /// <summary>
        /// 模块类型
        /// </summary>
        public int eModuleType
        {
            get { return _eModuleType; }
            set { _eModuleType = value; }
        }
        private int _iVersion = 0;
        /// <summary>
        /// 模块版本
        /// </summary>
        public int iVersion
        {
            get { return _iVersion; }
            set { _iVersion = value; }
        }
        #endregion 

        #region 方法
        /// <summary>
        /// 写入流
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Fields are written into a new ProtocolEncodeStream that wraps es. These tag numbers
            // must match the ones ReadFrom uses, or values land in the wrong fields.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this.eModuleType, 0);
            os.Write(this.iVersion, 1);
        }
        /// <summary>
        /// 从流中读取
        /// </summary>
        public override void ReadFrom( ProtocolDecodeStream _is)
        {
            // Each Read receives the field's current value, which is 0 on a fresh instance, and
            // the same tag that WriteTo used.
            this.eModuleType = _is.Read( this.eModuleType , 0, false);
            this.iVersion = _is.Read( this.iVersion , 1, false);
        }
        /// <summary>
        /// 打印
        /// </summary>
        public override void Display( StringBuilder _os , int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os,_level);
            _ds.Display(this.eModuleType,"eModuleType");
            _ds.Display(this.iVersion,"iVersion");

        }
        #endregion
    }
}
