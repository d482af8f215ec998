/*
 * Holds one list item's two text fields, three integer ordering values and a list of Answer
 * options as a plain class. It has no protocol base and no WriteTo, ReadFrom or Display, so it
 * takes no part in the tagged encoding the other types here use.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class SubjectListItem
    {
        /// <summary>
        /// These fields have no initializers. The strings and optionList therefore start null,
        /// unlike the empty strings of the protocol structs, and the three ints start at 0.
        /// </summary>
        String m_type;
        String m_title;
        int m_subjectType;
        int m_subjectOrder;
        int m_typeOrder;
        List<Answer> m_optionList;

        public SubjectListItem()
        {
        }

        public String type
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
            }
        }
        public String title
        {
            get
            {
                return this.m_title;
            }
            set
            {
                this.m_title = value;
            }
        }
        public int subjectType
        {
            get
            {
                return this.m_subjectType;
            }
            set
            {
                m_subjectType = value;
            }
        }
        public int subjectOrder
        {
            get
            {
                return this.m_subjectOrder;
            }
            set
            {
                m_subjectOrder = value;
            }
        }
        public int typeOrder
        {
            get
            {
                return this.m_typeOrder;
            }
            set
            {
                m_typeOrder = value;
            }
        }
        /// <summary>
        /// Returns the stored list itself, so callers that add or remove options change this item's
        /// contents.
        /// </summary>
        public List<Answer> optionList
        {
            get
            {
                return this.m_optionList;
            }
            set
            {
                m_optionList = value;
            }
        }
    }
}
