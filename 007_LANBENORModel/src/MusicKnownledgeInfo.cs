/*
 * Carries four strings about one song, namely name, singer, album and sMusicLrc, through the
 * protocol streams under tags 0 to 3. WriteTo and ReadFrom pair each field with the same tag and
 * the string type, and Display prints the fields in that order. Unlike MusicInfo, it holds no
 * lists, so every field starts as an empty string rather than null.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class MusicKnownledgeInfo
        : ProtocolStruct
    {
        /// <summary>
        /// 值必须存在
        /// </summary>
        private String m_tmpLANBENOR_sMusicName = string.Empty;
        /// <summary>
        /// 值必须存在
        /// </summary>
        private String m_tmpLANBENOR_sMusicSinger = string.Empty;
        /// <summary>
        /// 可能为空
        /// </summary>
        private String m_tmpLANBENOR_sMusicAlbum = string.Empty;
        /// <summary>
        /// 根据渠道返回
        /// </summary>
        private String m_tmpLANBENOR_sMusicLrc = string.Empty;

        public MusicKnownledgeInfo()
        { }

        public String sMusicName { get { return m_tmpLANBENOR_sMusicName; } set { m_tmpLANBENOR_sMusicName = value; } }
        public String sMusicSinger { get { return m_tmpLANBENOR_sMusicSinger; } set { m_tmpLANBENOR_sMusicSinger = value; } }
        public String sMusicAlbum { get { return m_tmpLANBENOR_sMusicAlbum; } set { m_tmpLANBENOR_sMusicAlbum = value; } }
        public String sMusicLrc { get { return m_tmpLANBENOR_sMusicLrc; } set { m_tmpLANBENOR_sMusicLrc = value; } }


        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags follow declaration order from 0 to 3, so a new field needs an unused tag in
            // both WriteTo and ReadFrom.
            _os.Write(m_tmpLANBENOR_sMusicName, 0);
            _os.Write(m_tmpLANBENOR_sMusicSinger, 1);
            _os.Write(m_tmpLANBENOR_sMusicAlbum, 2);
            _os.Write(m_tmpLANBENOR_sMusicLrc, 3);
        }
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is overwritten with the value the stream returns for its tag, with the
            // current value passed in.
            m_tmpLANBENOR_sMusicName = _is.Read(m_tmpLANBENOR_sMusicName, 0, false);
            m_tmpLANBENOR_sMusicSinger = _is.Read(m_tmpLANBENOR_sMusicSinger, 1, false);
            m_tmpLANBENOR_sMusicAlbum = _is.Read(m_tmpLANBENOR_sMusicAlbum, 2, false);
            m_tmpLANBENOR_sMusicLrc = _is.Read(m_tmpLANBENOR_sMusicLrc, 3, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The singer label reuses the protocol_define.E argument from MusicSeachReq and is not
            // the one MusicInfo uses for its singer field.
            _ds.Display(m_tmpLANBENOR_sMusicName, protocol_define.E(1628081481));
            _ds.Display(m_tmpLANBENOR_sMusicSinger, protocol_define.E(1628081660));
            _ds.Display(m_tmpLANBENOR_sMusicAlbum, protocol_define.E(1628081641));
            _ds.Display(m_tmpLANBENOR_sMusicLrc, protocol_define.E(1628081623));
        }

    }
}
