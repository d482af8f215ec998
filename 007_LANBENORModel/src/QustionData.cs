/*
 * Plain data holder for a question resource: a code, version, title and list of SubjectListItem.
 * It has no serialization methods, and all fields start null.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class QustionData
    {
        private string m_code; // 资源编码
        private string m_version; // 版本号（在同样的CODE情况下，数据和管理员的修改动作的版本号，用于后续获取鉴客测的时判断）
        private string m_title; // 资源目录名
        /// <summary>
        /// Null until assigned; the constructor creates no list.
        /// </summary>
        private List<SubjectListItem> m_subjectList;

        public QustionData()
        {
        }

        public string code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        public string version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        public string title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        public List<SubjectListItem> subjectList
        {
            get { return m_subjectList; }
            set { m_subjectList = value; }
        }
    }
}
