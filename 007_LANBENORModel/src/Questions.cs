/*
 * Plain data holder for one question: Type and Title strings, the SubjectType, SubjectOrder and
 * TypeOrder integers, and a list of Answers. It has no base class and no encode or decode methods,
 * so it does not pass through the protocol streams that the other types here use.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class Questions
    {
        private string _Type;

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Title;

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private int _SubjectType;

        public int SubjectType
        {
            get { return _SubjectType; }
            set { _SubjectType = value; }
        }
        private int _SubjectOrder;

        public int SubjectOrder
        {
            get { return _SubjectOrder; }
            set { _SubjectOrder = value; }
        }
        /// <summary>
        /// Null until assigned, so callers must set a list before adding answers.
        /// </summary>
        private System.Collections.Generic.List<Answers> _Answers;

        public System.Collections.Generic.List<Answers> Answers
        {
            get { return _Answers; }
            set { _Answers = value; }
        }

        private int m_iTypeOrder;

        public int TypeOrder
        {
            get { return m_iTypeOrder; }
            set { m_iTypeOrder = value; }
        }
    }
}
