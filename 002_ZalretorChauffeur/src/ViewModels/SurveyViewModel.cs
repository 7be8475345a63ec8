/*
 * Filters a survey's questions to those meant for the current user, then checks required text
 * answers before reporting acceptance. The caller sets SurveyData, IsDriver and IsGreeter, then
 * calls RefreshQuestionList. Changing any of those values afterwards does not re-filter, because
 * none of their setters calls RefreshQuestionList. Each kept question is wrapped in a
 * Models.SurveyQuestion, which the view edits. OnAcceptClicked stops at the first required text
 * question left blank and otherwise raises Accepted.
 */
using Microsoft.Maui.Controls;
using OpenNETCF.MVVM;
using System;
using System.Linq;
using System.Windows.Input;
using Survey = JALLALIN.RezLink.BusinessEntities.Survey;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// One survey to answer before an immediate action is confirmed (SurveyView): the questions that apply to
    /// the driver or the greeter. Submitting raises Accepted with the answers in Questions; the caller closes the view.
    /// </summary>
    public class SurveyViewModel : ViewModelBase
    {
        private const string DriverAudience = "Driver";
        private const string GreeterAudience = "Greeter";

        private Survey m_surveyData;
        /// <summary>
        /// Starts as an empty array rather than null, so OnAcceptClicked can scan it before any
        /// refresh.
        /// </summary>
        private Models.SurveyQuestion[] m_questions = new Models.SurveyQuestion[0];

        public event EventHandler Accepted;

        public SurveyViewModel()
            : base()
        {
        }

        public Survey SurveyData
        {
            get { return m_surveyData; }
            set
            {
                m_surveyData = value;
                RaisePropertyChanged(nameof(SurveyData));
            }
        }

        public bool IsDriver { get; set; }

        public bool IsGreeter { get; set; }

        public Models.SurveyQuestion[] Questions
        {
            get { return m_questions; }
            private set
            {
                m_questions = value;
                RaisePropertyChanged(nameof(Questions));
            }
        }

        // the survey's questions for whom it is answered (a question for no one in particular is for everyone)
        public void RefreshQuestionList()
        {
            // A null survey or a null question collection gives an empty array, never null.
            Questions = SurveyData?.SurveyQuestionCollection?
                .Where(q => AppliesToUser(q.AppliesTo))
                .Select(q => new Models.SurveyQuestion(q))
                .ToArray() ?? new Models.SurveyQuestion[0];
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command(async () =>
                {
                    await NavigationService.NavigateBack(true);
                });
            }
        }

        public ICommand OnAcceptClicked
        {
            get
            {
                return new Command(async () =>
                {
                    // Only text questions are checked here; a required question of any other kind
                    // passes whatever its answer is.
                    var unanswered = Questions.FirstOrDefault(q => q.IsRequired && q.IsTextResponse && string.IsNullOrWhiteSpace(q.UserText));
                    if (unanswered != null)
                    {
                        await NavigationService.DisplayAlert("Survey", $"Please answer: {unanswered.Question}", "OK");
                        return;
                    }

                    Accepted?.Invoke(this, EventArgs.Empty);
                });
            }
        }

        private bool AppliesToUser(string appliesTo)
        {
            // A blank audience means the question is for everyone.
            if (string.IsNullOrWhiteSpace(appliesTo))
                return true;

            // The match is a case-insensitive substring test. For example, "Driver/Greeter" sets
            // both flags and "greeter only" sets forGreeter. "All staff" sets neither and so falls
            // through to true.
            bool forDriver = appliesTo.IndexOf(DriverAudience, StringComparison.OrdinalIgnoreCase) >= 0;
            bool forGreeter = appliesTo.IndexOf(GreeterAudience, StringComparison.OrdinalIgnoreCase) >= 0;
            if (!forDriver && !forGreeter)
                return true;

            // A user who is neither driver nor greeter sees only questions that name neither role.
            return (IsDriver && forDriver) || (IsGreeter && forGreeter);
        }
    }
}
