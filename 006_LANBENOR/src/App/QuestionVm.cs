/*
 * Loads the questionnaire through the risk assessment service and fills a collection the view
 * binds to. The service callback stores the paper version and then, through the dispatcher,
 * converts each subject and its options into Questions and Answers and appends them in the order
 * received. The version is read back later for the submit request.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace LANBENOR.App
{
    public class QuestionVm : ViewModelBase 
    {
        /// <summary>
        /// Supplied by the owning control; it is the thread on which QuestionSource may be changed.
        /// </summary>
        Dispatcher dispatcher;
        public QuestionVm(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
            // The collection is created once here and filled by appending, so each call to
            // InitQuestion adds to whatever is already present.
            this.QuestionSource = new ObservableCollection<Questions>();
        }
        private string version;
        private ObservableCollection<Model.Questions> questionSource;
        public  ObservableCollection<Model.Questions> QuestionSource
        {
            get
            {
                return this.questionSource;
            }
            set
            {
                this.questionSource = value;
            }
        }
        public void InitQuestion()
        {
            DataCenterContext.Get<IHttpRiskAssessmentService>().GetQuestions((questionList)=> {

                if (null != questionList)
                {
                    // Only a reply whose code is "000000" and that has at least one subject is
                    // used; anything else leaves the collection empty and the version unset.
                    if (null != questionList && "000000" == questionList.code)
                    {
                        if (null != questionList.data.subjectList && questionList.data.subjectList.Count > 0)
                        {
                            // The version is stored on the callback's thread, before the questions
                            // appear.
                            this.version = questionList.data.version;
                            // BeginInvoke queues the appends on the UI thread, since the bound
                            // collection raises change events that the view handles.
                            dispatcher.BeginInvoke(new System.Action(() =>
                            {
                                questionList.data.subjectList.ForEach(L => AddQuestions(L));
     
                            }));

                        }
                    }
                }
            });
        }

        public string GetVersion()
        {
            return this.version;
        }

        private void AddQuestions( SubjectListItem qItem)
        {
            // A subject without an option list is skipped, which leaves a gap in the SubjectOrder
            // sequence that navigation searches through.
            if (null != qItem && null!=qItem.optionList)
            {
                Questions question = new Questions()
                {
                    Type=qItem.type,
                    Title=qItem.title,
                    SubjectType=qItem.subjectType,
                    SubjectOrder=qItem.subjectOrder,
                    TypeOrder = qItem.typeOrder
                };
                List<Answers> answerList = new List<Answers>();
                qItem.optionList.ForEach(lop =>
                {
                    Answers op = new Answers()
                    {
                        Id = lop.optionId,
                        OptionContent=lop.optionContent,
                        OptionOrder=lop.optionOrder,
                        OptionPoints=lop.optionPoints,
                        OptionType=lop.optionType
                    };
                    answerList.Add(op);
                });
                question.Answers = answerList;
                // Appended in service order, so list order follows the reply rather than
                // SubjectOrder.
                this.QuestionSource.Add(question);
            }
        }
    }
}
