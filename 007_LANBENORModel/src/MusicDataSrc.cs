/*
 * Holds a music source description, made of four strings and a list of MusicInfo entries, and
 * moves it through the protocol streams. WriteTo and ReadFrom use the same tags 0 to 4 for the
 * same fields, so the tag, not the member order, pairs each value on the wire. A new field needs
 * an unused tag, added to both methods with the same type. Display writes each field into the
 * StringBuilder at the given level, in the same order as the tags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MusicDataSrc : ProtocolStruct
    {
        /// <summary>
        /// The four strings start empty rather than null, so an object that was never filled still
        /// hands four empty strings to WriteTo.
        /// </summary>
        private String m_tmpLANBENOR_sMusicSrcType = string.Empty;
        private String m_tmpLANBENOR_sMusicChnType = string.Empty;
        private String m_tmpLANBENOR_sMusicSrcUrl = string.Empty;
        private String m_tmpLANBENOR_sMusicDataFile = string.Empty;
        /// <summary>
        /// 所有的音乐列表
        /// </summary>
        private List<MusicInfo> m_tmpLANBENOR_vcMusicInfo = null;

        
        public MusicDataSrc()
        {
        }

        public String sMusicSrcType { get { return m_tmpLANBENOR_sMusicSrcType; } set { m_tmpLANBENOR_sMusicSrcType = value; } }
        public String sMusicChnType { get { return m_tmpLANBENOR_sMusicChnType; } set { m_tmpLANBENOR_sMusicChnType = value; } }
        public String sMusicSrcUrl { get { return m_tmpLANBENOR_sMusicSrcUrl; } set { m_tmpLANBENOR_sMusicSrcUrl = value; } }
        public String sMusicDataFile { get { return m_tmpLANBENOR_sMusicDataFile; } set { m_tmpLANBENOR_sMusicDataFile = value; } }
        /// <summary>
        /// The getter returns the stored list itself, not a copy, so a caller's edits to it show up
        /// in the next WriteTo; it stays null until assigned or read.
        /// </summary>
        public List<MusicInfo> vcMusicInfo { get { return m_tmpLANBENOR_vcMusicInfo; } set { m_tmpLANBENOR_vcMusicInfo = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 3 carry the four strings in declaration order; ReadFrom must read the same
            // tags as strings, or the values land in the wrong fields.
            _os.Write(m_tmpLANBENOR_sMusicSrcType, 0);            
            _os.Write(m_tmpLANBENOR_sMusicChnType, 1);
            _os.Write(m_tmpLANBENOR_sMusicSrcUrl, 2);
            _os.Write(m_tmpLANBENOR_sMusicDataFile, 3);

            
            // The whole list goes out under tag 4, with MusicInfo as the element type.
            _os.Write<MusicInfo>(m_tmpLANBENOR_vcMusicInfo, 4);
            
        }


        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes in the field's current value and stores what comes back, so the
            // field ends up holding the stream's result for that tag.
            m_tmpLANBENOR_sMusicSrcType = _is.Read(m_tmpLANBENOR_sMusicSrcType, 0, false);
            m_tmpLANBENOR_sMusicChnType = _is.Read(m_tmpLANBENOR_sMusicChnType, 1, false);
            m_tmpLANBENOR_sMusicSrcUrl = _is.Read(m_tmpLANBENOR_sMusicSrcUrl, 2, false);
            m_tmpLANBENOR_sMusicDataFile = _is.Read(m_tmpLANBENOR_sMusicDataFile, 3, false);
            
            // The list read under tag 4 replaces whatever list the field held before.
            m_tmpLANBENOR_vcMusicInfo = _is.Read<MusicInfo>(m_tmpLANBENOR_vcMusicInfo, 4, false);   
        }
        override public void Display(StringBuilder _os, int _level)
        {
            // Each field is shown with a label from protocol_define.E, in the same order as the
            // tags in WriteTo.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
                        
            _ds.Display(m_tmpLANBENOR_sMusicSrcType, protocol_define.E(1628107435));
            _ds.Display(m_tmpLANBENOR_sMusicChnType, protocol_define.E(1628107415));
            _ds.Display(m_tmpLANBENOR_sMusicSrcUrl, protocol_define.E(1628107395));
            _ds.Display(m_tmpLANBENOR_sMusicDataFile, protocol_define.E(1628081520));
            
            _ds.Display<MusicInfo>(m_tmpLANBENOR_vcMusicInfo, protocol_define.E(1628081499));
        }
    }
}
