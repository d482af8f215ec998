/*
 * Code-behind for a twenty-question questionnaire with a signature pad. On first load it asks the
 * view model, which is also its DataContext, to fetch the questions. The Next and Previous
 * handlers move the list selection by SubjectOrder, ticking an answer advances automatically, and
 * moving past question 20 swaps the question panel for the completion panel. Confirm renders the
 * ink strokes to a PNG, encodes it as Base64, and sends it to the risk assessment service along
 * with each question's selected options and the paper version.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace LANBENOR.App
{
    /// <summary>
    /// Question.xaml 的交互逻辑
    /// </summary>
    public partial class Question : UserControl
    {
        QuestionVm viewModel;
        bool firstLoad = true;
       public Question()
        {
            InitializeComponent();

            // The view model gets this control's Dispatcher so that questions arriving in the
            // service callback can be added on the UI thread.
            viewModel = new QuestionVm(this.Dispatcher);

            this.DataContext = viewModel;
        }

        private void InitQuestion()
        {
            viewModel.InitQuestion();
        }

        private void UAFGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree; without this guard
            // each load would fetch again and append a second copy of every question.
            if (firstLoad)
            {
                InitQuestion();
                firstLoad = false;
            }
        }
        #region 选择题
        private void NextBtnClick(object sender, RoutedEventArgs e)
        {
            Questions selectedItem = this.QuestionList.SelectedItem as Questions;
            if (null == selectedItem)
                return;

            this.PreviousButton.IsEnabled = true;
            // Example: on question 19 the label changes to the finish text and the selection moves
            // to 20; the next click on 20 takes the else-if branch below.
            if (19 == selectedItem.SubjectOrder)
            {
                this.NextButton.Content = "完成";
            }

            // Orders above 20 match neither branch, so the click does nothing.
            if (selectedItem.SubjectOrder <= 19)
            {
                int orderNo = selectedItem.SubjectOrder +1;
                // The search is by SubjectOrder, not list position; if no question has the next
                // order, the selection stays put.
                Questions findItem = this.QuestionList.ItemsSource.Cast<Questions>().ToList().FirstOrDefault(l => l.SubjectOrder == orderNo);
                if (null != findItem)
                {
                    this.QuestionList.ScrollIntoView(findItem);
                    this.QuestionList.SelectedItem = findItem;
                    return;
                }

            }
            else if (20 == selectedItem.SubjectOrder)
            {
                this.QuestionPanel.Visibility = System.Windows.Visibility.Collapsed;
                this.CompletionPanel.Visibility = System.Windows.Visibility.Visible;
            }
        }
        private void PreBtnClick(object sender, RoutedEventArgs e)
        {
            Questions selectedItem = this.QuestionList.SelectedItem as Questions;
            if (null == selectedItem)
                return;

            // Any backward step leaves the last question, so the label goes back to the
            // next-question text.
            this.NextButton.Content = "下一题";
            int orderNo = selectedItem.SubjectOrder-1 ;
            Questions findItem = this.QuestionList.ItemsSource.Cast<Questions>().ToList().FirstOrDefault(l => l.SubjectOrder == orderNo);
            // For question 1, order 0 is not found and nothing moves, although the label is still
            // reset.
            if (null != findItem)
            {
                this.QuestionList.ScrollIntoView(findItem);
                this.QuestionList.SelectedItem = findItem;
                if (1 == findItem.SubjectOrder)
                {
                    this.PreviousButton.IsEnabled =false;
                }
            }
        }
        #endregion .选择题

        private void Answer_Checked(object sender, RoutedEventArgs e)
        {
            // Ticking an answer goes straight to the next question; the nulls are fine because
            // NextBtnClick never reads its arguments.
            NextBtnClick(null, null);
        }

        private void list_MouseWheel(object sender, MouseWheelEventArgs e)
        {            
            // Marking the wheel event handled stops it from being processed further along its
            // route, so moving through the questions depends on the buttons and answers.
            e.Handled = true;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            this.SignatureCanvas.Strokes.Clear();
        }


        private void btnQuestionConfirm_Click(object sender, RoutedEventArgs e)
        {
            // An empty canvas submits nothing and shows a tip asking the user to sign.
            if (this.SignatureCanvas.Strokes.Any())
            {
                // At 96 DPI the canvas is drawn at its own scale, so it fills the whole bitmap.
                // Sizes are truncated to whole pixels.
                RenderTargetBitmap target = new RenderTargetBitmap((int)this.SignatureCanvas.ActualWidth, (int)this.SignatureCanvas.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                target.Render(this.SignatureCanvas);

                PngBitmapEncoder png = new PngBitmapEncoder();
                png.Frames.Add(BitmapFrame.Create(target));
                MemoryStream ms = null;
                ms = new System.IO.MemoryStream();
                png.Save(ms);
                // The whole encoded PNG is copied out of the stream, starting from position 0,
                // before the stream is closed.
                byte[] bytes = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(bytes, 0, (int)ms.Length);
                ms.Close();

                string strSign = System.Convert.ToBase64String(bytes);
                var answerList = this.QuestionList.ItemsSource.Cast<Questions>().ToList();
                // The paper version is the one stored by the view model when the questions loaded;
                // it stays null if the load never succeeded.
                CommitRiskPaperReq req = new CommitRiskPaperReq()
                {
                    iAccountId = (int)DataCenterContext.AccountInfo.iAccountId,
                    stUserInfo = new UserInfo() { vGUID = new byte[0], sDUA = string.Empty },
                    stAccountTicket = DataCenterContext.LoginInfo.stAccountTicket,
                    stUserSign = new RiskAssessSign() { iSignType = 2, sUserSign = strSign },
                    sPaperVersion = viewModel.GetVersion(),
                    iPaperType = 3
                };

                List<RiskAssessAnsItem> ansList = new List<RiskAssessAnsItem>();
                answerList.ForEach(l =>
                {
                    RiskAssessAnsItem item = new RiskAssessAnsItem()
                    {
                        iSubjectType = l.SubjectType,
                        iTypeOrder = l.TypeOrder,
                        iSubjectOrder = l.SubjectOrder,
                        lOptionIds = new List<int>()
                    };
                    List<RiskAssessQOption> ansOptions = new List<RiskAssessQOption>();
                    // Only answers whose IsSelected flag is set are sent.
                    var varSelectList = l.Answers.Where(j => j.IsSelected).ToList();
                    if (null != varSelectList && varSelectList.Count > 0)
                    {
                        varSelectList.ForEach(j =>
                        {
                            // Types 1 and 2 send bare option ids, and type 3 sends id plus
                            // OptionContent as the user input; for any other type both lists stay
                            // empty.
                            if (item.iSubjectType == 1 ||
                             item.iSubjectType == 2)
                            {
                                item.lOptionIds.Add(j.Id);
                            }
                            else if (item.iSubjectType == 3)
                            {
                                ansOptions.Add(new RiskAssessQOption() { id = j.Id, sUserInput = j.OptionContent });
                            }
                        });
                    }
              
                      // lAssessDetail is always set, as an empty list when nothing applies.
                      item.lAssessDetail = ansOptions;
                    
                    ansList.Add(item);
                });

                req.vAnsItem = ansList;
                DataCenter.DataCenterContext.Get<IHttpRiskAssessmentService>().CommitRiskAssessmentPaper(req, l =>
                {

                });
            }
            else
            {
                MessageLightDialog.ShowTip("提示信息", "请签名！", MessageBoxButton.OK);
            }

        }

    }
}
