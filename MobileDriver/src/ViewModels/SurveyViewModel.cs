/*
 * Runs a paged customer survey for one order. InitializeAsync looks up the order's survey, loads
 * its question group and shows the first question. Each question is shown alone, with either a
 * yes/no group or a star-rating group. An answer is posted per question; a successful post marks
 * the order's survey completed and then moves to the next page or, after the last, pushes a
 * thank-you page. CurrentPage is 1-based and picks the entry in SurveyQuestions through
 * InitQuestion, so InitializeAsync has to finish before the paging or answer commands are used.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorbeVel.Mobile.Core;
using NorbeVel.Mobile.Core.Infrastructure.Navigation;
using MobileDriver.Models.Order;
using MobileDriver.Models.ServerResponse;
using MobileDriver.Models.Survey;
using MobileDriver.Pages;
using MobileDriver.Services;
using MobileDriver.ViewModels.Base;
using Xamarin.Forms;

namespace MobileDriver.ViewModels
{
    public class SurveyViewModel : BaseViewModel, IInitializationRequiringViewModel
    {
        private int _currentPage;
        private int _totalPages;
        private bool _isPrevBtnVisible;
        private bool _isNextBtnVisible;
        private bool _isOrdersBtnVisible;
        private bool _isStarsGroupVisible;
        private bool _isYesNoGroupVisible;
        private string _questionDescription;
        private string _currentTotalDescription;
        private OrderData _orderData;
        public int QuestionAnswer;
        public ObservableCollection<SurveyQuestionData> SurveyQuestions;
        private string _surveyQuestionResponseType;
        private string _customerName;
        /// <summary>
        /// InitQuestion sets these per-question values, and UpdateQuestion reads them when it
        /// builds the request, so an answer always goes to the question currently shown.
        /// </summary>
        private int _currentQuestionID;
        private int _surveyID;
        private bool _isCurrentSendEmail;

        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                _currentPage = value;
                // Both setters rebuild the counter text from both fields, so it stays right
                // whichever is set last; page 2 of 5 shows "2/5".
                CurrentTotalDescription = _currentPage + "/" + _totalPages;
                OnPropertyChanged();
            }
        }
        public int TotalPages
        {
            get => _totalPages;
            set
            {
                _totalPages = value;
                CurrentTotalDescription = _currentPage + "/" + _totalPages;
                OnPropertyChanged();
            }
        }
        public string CurrentTotalDescription
        {
            get => _currentTotalDescription;
            set
            {
                _currentTotalDescription = value;
                OnPropertyChanged();
            }
        }
        public string QuestionDescription
        {
            get => _questionDescription;
            set
            {
                _questionDescription = value;
                OnPropertyChanged();
            }
        }
        public bool IsPrevBtnVisible
        {
            get => _isPrevBtnVisible;
            set
            {
                _isPrevBtnVisible = value;
                OnPropertyChanged();
            }
        }
        public bool IsNextBtnVisible
        {
            get => _isNextBtnVisible;
            set
            {
                _isNextBtnVisible = value;
                OnPropertyChanged();
            }
        }
        public bool IsOrdersBtnVisible
        {
            get => _isOrdersBtnVisible;
            set
            {
                _isOrdersBtnVisible = value;
                OnPropertyChanged();
            }
        }
        public bool IsYesNoGroupVisible
        {
            get => _isYesNoGroupVisible;
            set
            {
                _isYesNoGroupVisible = value;
                OnPropertyChanged();
            }
        }
        public bool IsStarsGroupVisible
        {
            get => _isStarsGroupVisible;
            set
            {
                _isStarsGroupVisible = value;
                OnPropertyChanged();
            }
        }

        public ICommand UpdateQuestion
        {
            get
            {
                // The parameter is the chosen answer from the view, converted with
                // Convert.ToInt32; a null parameter does nothing. Question carries the 1-based
                // page number, while SurveyQuestionId carries the server id.
                return new Command(async param =>
                {
                    if (param == null)
                    {
                        return;
                    }
                    using (NorbeVelApp.LoadingService.GetLoadingHandle())
                    {
                        int answer = Convert.ToInt32(param);

                        var model = new UpdateSurveyQuestionData()
                        {
                            SurveyId = _surveyID,
                            SurveyQuestionId = _currentQuestionID,
                            Question = CurrentPage,
                            Answer = answer,
                            SendEmailAlert = _isCurrentSendEmail
                        };

                        var response = await HttpProvider.RestClient.SurveyQuestionUpdate(model);

                        // Only an OK status marks the order's survey done and moves on. Any other
                        // status keeps the same page showing and gives no message.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            _orderData.IsSurveyCompleted = true;
                            // On page 3 of 5 this runs NextPage, which shows question 4; on page 5
                            // of 5 the thank-you page is pushed instead.
                            if (_currentPage < _totalPages)
                            {
                                NextPage.Execute(null);
                            }
                            else
                            {
                                var page = new ThankSurveyPage(this);
                                await NorbeVelApp.Navigation.PushAsync(page);
                            }
                        }
                    }
                });
            }
        }
        public ICommand OrdersBtn
        {
            get
            {
                return new Command(async () =>
                {
                    await NorbeVelApp.Navigation.PopToRootAsync();
                    IsBusy = true;

                    // The continuation clears IsBusy once the push task ends, whether it succeeded
                    // or not.
                    await NorbeVelApp.Navigation
                        .PushAsync(new ViewOrdersPage(DateTime.Now))
                        .ContinueWith(task => IsBusy = false);

                });
            }
        }

        public ICommand ProofOfDeliveryBtn
        {
            get
            {
                return new Command(async () =>
                {
                    // Pops back to the root page first, so the proof page opens directly above the
                    // root and not above the survey pages.
                    await NorbeVelApp.Navigation.PopToRootAsync();
                    var page = new SubmitProofPage(_orderData.OrderId, _customerName);
                    await NorbeVelApp.Navigation.PushAsync(page);
                });
            }
        }
        public ICommand PrevPage
        {
            get
            {
                // PrevPage and NextPage do no range checks. They depend on InitQuestion hiding the
                // Prev button on page 1 and the Next button on the last page.
                return new Command(() =>
                {
                    InitQuestion(_currentPage - 1);
                });
            }
        }

        public ICommand NextPage
        {
            get
            {
                return new Command(() =>
                {
                    InitQuestion(_currentPage + 1);
                });
            }
        }

        /// <summary>
        /// Only stores its inputs; nothing is loaded until InitializeAsync runs.
        /// </summary>
        public SurveyViewModel(string customerName, OrderData orderData)
        {
            _customerName = customerName;
            _orderData = orderData;
        }



        private async Task GetSurveyAsync()
        {
            // This request runs before the loading handle is taken, so the loading indicator
            // covers only the steps after it.
            var surveyIdResponse = await HttpProvider.RestClient.GetSurvey(_orderData.OrderId);
            using (NorbeVelApp.LoadingService.GetLoadingHandle())
            {
                if (surveyIdResponse?.GroupData != null)
                {
                    _surveyID = surveyIdResponse.GroupData.SurveyId;
                    // A survey already marked complete pushes the thank-you page, but its
                    // questions are still loaded below.
                    if (surveyIdResponse.GroupData.SurveyComplete)
                    {
                        var page = new ThankSurveyPage(this);
                        await NorbeVelApp.Navigation.PushAsync(page);
                    }

                    var surveyQuestionsResponse = await HttpProvider.RestClient.GetSurveyQuestions(surveyIdResponse.GroupData.SurveyQuestionGroupID);
                    if (surveyQuestionsResponse?.QuestionData != null && surveyQuestionsResponse.QuestionData.Any())
                    {
                        SurveyQuestions = new ObservableCollection<SurveyQuestionData>(surveyQuestionsResponse.QuestionData);
                    }
                }
                // TotalPages comes from the server's TotalQuestionCount, not from the number of
                // loaded questions. Paging indexes SurveyQuestions by page minus one, so it relies
                // on the two counts being the same.
                if (SurveyQuestions != null && SurveyQuestions.Any())
                {
                    TotalPages = surveyIdResponse.GroupData.TotalQuestionCount;
                    InitQuestion(1);
                }
            }
        }

        private void InitQuestion(int questionIndex)
        {
            // questionIndex is 1-based, so page 1 reads element 0.
            var question = SurveyQuestions[questionIndex - 1];
            CurrentPage = questionIndex;
            QuestionDescription = question.SurveyQuestion;
            _surveyQuestionResponseType = question.SurveyQuestionResponseType;
            _currentQuestionID = question.SurveyQuestionID;
            _isCurrentSendEmail = question.SendEmailAlert;

            // A response type that matches neither constant leaves both groups as they were for
            // the previous question.
            switch (_surveyQuestionResponseType)
            {
                case SurveyQuestionData.YesNoResponseType:
                    IsYesNoGroupVisible = true;
                    IsStarsGroupVisible = false;
                    break;
                case SurveyQuestionData.RateResponseType:
                    IsYesNoGroupVisible = false;
                    IsStarsGroupVisible = true;
                    break;
            }

            // Both buttons are shown first, then hidden at the ends. A one-question survey is both
            // page 1 and the last page, so both buttons are hidden.
            IsPrevBtnVisible = true;
            IsNextBtnVisible = true;
            if (_currentPage == _totalPages)
            {
                IsNextBtnVisible = false;
            }
            if (_currentPage == 1)
            {
                IsPrevBtnVisible = false;
            }
        }

        public bool IsInitialized { get; private set; }
        /// <summary>
        /// Returns true after GetSurveyAsync finishes, even when no survey or questions were found.
        /// IsInitialized is set only after loading, never before.
        /// </summary>
        public async Task<bool> InitializeAsync(CancellationToken cancellationToken)
        {
            await GetSurveyAsync();
            IsInitialized = true;

            return true;
        }
    }
}
