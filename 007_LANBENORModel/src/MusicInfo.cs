/*
 * Carries one song's name, singer, album, a list of URL strings and a single sH5Url string through
 * the protocol streams. WriteTo stores them under tags 0 to 4, and ReadFrom reads those same tags
 * back with the same types. The two methods must stay in step whenever a field is added or
 * reordered. Display lists the fields in tag order. MusicDataSrc writes a list of these objects as
 * one of its own fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 具体单曲的特征列表
    /// </summary>
    public sealed class MusicInfo : ProtocolStruct
    {
        /// <summary>
        /// 值必须存在
        /// </summary>
        private String m_tmpLANBENOR_sMusicName = string.Empty;
        /// <summary>
        /// 值必须存在
        /// </summary>
        private String m_tmpLANBENOR_sSingerName = string.Empty;
        /// <summary>
        /// 值必须存在
        /// </summary>
        private String m_tmpLANBENOR_sAlbumName = string.Empty;
        /// <summary>
        /// 根据渠道返回
        /// </summary>
        private List<String> m_tmpLANBENOR_vcUrl = null;
        /// <summary>
        /// 根据渠道返回
        /// </summary>
        private String m_tmpLANBENOR_sH5Url = string.Empty;

        public MusicInfo()
        {
        }

        public String sMusicName { get { return m_tmpLANBENOR_sMusicName; } set { m_tmpLANBENOR_sMusicName = value; } }
        public String sSingerName { get { return m_tmpLANBENOR_sSingerName; } set { m_tmpLANBENOR_sSingerName = value; } }
        public String sAlbumName { get { return m_tmpLANBENOR_sAlbumName; } set { m_tmpLANBENOR_sAlbumName = value; } }
        /// <summary>
        /// The getter hands out the stored list itself, so edits made through it change what
        /// WriteTo sends. It is null until assigned or read.
        /// </summary>
        public List<String> vcUrl { get { return m_tmpLANBENOR_vcUrl; } set { m_tmpLANBENOR_vcUrl = value; } }
        public String sH5Url { get { return m_tmpLANBENOR_sH5Url; } set { m_tmpLANBENOR_sH5Url = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(m_tmpLANBENOR_sMusicName, 0);
            _os.Write(m_tmpLANBENOR_sSingerName, 1);
            _os.Write(m_tmpLANBENOR_sAlbumName, 2);
            // The URL list is written as a list of strings under tag 3, between the album name and
            // sH5Url.
            _os.Write<String>(m_tmpLANBENOR_vcUrl, 3);
            _os.Write(m_tmpLANBENOR_sH5Url, 4);
        }


        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the field's current value in and assigns the result back, so the
            // field holds the stream's value for that tag.
            m_tmpLANBENOR_sMusicName = _is.Read(m_tmpLANBENOR_sMusicName, 0, false);
            m_tmpLANBENOR_sSingerName = _is.Read(m_tmpLANBENOR_sSingerName, 1, false);
            m_tmpLANBENOR_sAlbumName = _is.Read(m_tmpLANBENOR_sAlbumName, 2, false);
            // The list read under tag 3 replaces the current URL list.
            m_tmpLANBENOR_vcUrl = _is.Read<String>(m_tmpLANBENOR_vcUrl, 3, false);
            m_tmpLANBENOR_sH5Url = _is.Read(m_tmpLANBENOR_sH5Url, 4, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The name label uses the same protocol_define.E argument as the song name in
            // MusicKnownledgeInfo and MusicSeachReq.
            _ds.Display(m_tmpLANBENOR_sMusicName, protocol_define.E(1628081481));
            _ds.Display(m_tmpLANBENOR_sSingerName, protocol_define.E(1628081464));
            _ds.Display(m_tmpLANBENOR_sAlbumName, protocol_define.E(1628081446));
            _ds.Display<String>(m_tmpLANBENOR_vcUrl, protocol_define.E(1628081429));
            _ds.Display(m_tmpLANBENOR_sH5Url, protocol_define.E(1628081417));
        }
    }
}
