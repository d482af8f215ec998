/*
 * Adds a single data property of type QustionData to RiskAssessment, defines no WriteTo or
 * ReadFrom of its own, and leaves data null until it is assigned.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public class QuestionList : RiskAssessment
    {
        QustionData _data;

        public QuestionList()
        {
        }

        public QustionData data
        {
            get
            {
                return _data;
            }

            set
            {
                _data = value;
            }
        }
    }
}
