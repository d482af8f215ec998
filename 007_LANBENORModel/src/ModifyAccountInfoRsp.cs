/*
 * Response to an account modification. Under tags 0 to 2 it carries the account ticket, the
 * account info and a list of third-party login entries. All three fields are read with the
 * required flag false. The list goes through the list overloads of Write and Read, which take the
 * element type ThirdLoginInfo. Display uses the same label keys as the request for the ticket and
 * account info.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ModifyAccountInfoRsp : ProtocolStruct
    {
        
        public ModifyAccountInfoRsp()
        {
        }
        private AccountTicket jru;
        /// <summary>
        /// 用户账户TICKET
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get
            {
                return jru;
            }
            set
            {
                jru = value;
            }
        }

        private AccountInfo jrv;
        /// <summary>
        /// 用户账户信息
        /// </summary>
        public AccountInfo stAccountInfo
        {
            get
            {
                return jrv;
            }
            set
            {
                jrv = value;
            }
        }

        /// <summary>
        /// Set to null explicitly. The list is only filled by a caller or by ReadFrom, so code
        /// iterating it must check for null.
        /// </summary>
        private List<ThirdLoginInfo> jrw = null;
        /// <summary>
        /// 第三方登陆
        /// </summary>
        public List<ThirdLoginInfo> vtThirdLoginInfo
        {
            get
            {
                return jrw;
            }
            set
            {
                jrw = value;
            }
        }

        /// <summary>
        /// 编码,jce编码方法
        /// </summary>
        /// <param name="es">jce编码输出流</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream writeTo = new ProtocolEncodeStream(es);
            writeTo.Write(stAccountTicket, 0);
            writeTo.Write(stAccountInfo, 1);
            // The type argument picks the list overload of Write for tag 2.
            writeTo.Write<ThirdLoginInfo>(vtThirdLoginInfo, 2);
        }

        /// <summary>
        /// 解码,jce解码方法
        /// </summary>
        /// <param name="_is">jce解码输入流</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stAccountTicket = _is.Read<AccountTicket>(0, false);
            stAccountInfo = _is.Read<AccountInfo>(1, false);
            // The list Read takes the current list as its first argument, along with the element
            // type and tag 2.
            vtThirdLoginInfo = _is.Read<ThirdLoginInfo>(vtThirdLoginInfo, 2, false);
        }

        /// <summary>
        /// 一键打印方法，print corresponded java bean
        /// </summary>
        /// <param name="_os">输出流</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // The ticket and account info labels reuse the keys from ModifyAccountInfoReq.Display,
            // so both classes show the same labels for those fields.
            ProtocolDisplayer displayName = new ProtocolDisplayer(_os, _level);
            displayName.Display(stAccountTicket, l.ej(1628065329));
            displayName.Display(stAccountInfo, l.ej(1628054677));
            displayName.Display(vtThirdLoginInfo, l.ej(1628103814));
        }
    }
}
