/*
 * Pairs a module type with a version number, sent under tags 0 and 1. WriteTo and ReadFrom use the
 * same tags, and both reads pass the property's current value and false for the required flag.
 * Display labels the two values through l.ej keys at the given indent level.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ModuleVersion : ProtocolStruct
    {
        
        public ModuleVersion()
        {
        }
        /// <summary>
        /// A plain int rather than an enum type. It is 0 until set and has no range check.
        /// </summary>
        private int jss;
        public int eModuleType
        {
            get
            {
                return jss;
            }
            set
            {
                jss = value;
            }
        }

        /// <summary>
        /// Plain int version number. It is 0 until set and no ordering is enforced here.
        /// </summary>
        private int jst;
        public int iVersion
        {
            get
            {
                return jst;
            }
            set
            {
                jst = value;
            }
        }

        /// <summary>
        /// 编码,jce编码方法
        /// </summary>
        /// <param name="es">jce编码输出流</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the given stream and writes the type at tag 0, then the version at tag 1.
            ProtocolEncodeStream writeTo = new ProtocolEncodeStream(es);
            writeTo.Write(eModuleType, 0);
            writeTo.Write(iVersion, 1);
        }

        /// <summary>
        /// 解码,jce解码方法
        /// </summary>
        /// <param name="_is">jce解码输入流</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value and false, matching the tags WriteTo uses.
            eModuleType = _is.Read(eModuleType, 0, false);
            iVersion = _is.Read(iVersion, 1, false);
        }

        /// <summary>
        /// 一键打印方法，print corresponded java bean
        /// </summary>
        /// <param name="_os">输出流</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // Each label comes from l.ej with a fixed numeric key per property.
            ProtocolDisplayer displayName = new ProtocolDisplayer(_os, _level);
            displayName.Display(eModuleType, l.ej(1628106795));
            displayName.Display(iVersion, l.ej(1628052546));
        }
    }
}
