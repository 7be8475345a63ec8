/*
 * Survey holds a title, a description and an array of question view models. SurveyQuestion copies
 * a business-entity question, adds the user's checkbox and text answers, and converts implicitly
 * into a SurveyQuestionsResponse.
 */
using JALLALIN.RezLink.BusinessEntities;

namespace Zalretor.Chauffeur.Models;

public class Survey
{
    public string Title { get; set; }

    public string Description { get; set; }

    public SurveyQuestion[] Questions { get; set; }
}

public class SurveyQuestion : JALLALIN.RezLink.BusinessEntities.SurveyQuestion
{
    public bool IsChecked
    {
        get => GetValue<bool>();
        // Raising IsNotChecked here keeps bindings to the inverse property up to date, because
        // that property has no setter to raise it.
        set { SetValue(value); OnPropertyChanged("IsNotChecked"); }
    }

    public string UserText
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public bool ShowCheckbox => !IsTextResponse;
    public bool ShowTextbox => IsTextResponse;
    public bool IsNotChecked => !IsChecked;

    public SurveyQuestion(JALLALIN.RezLink.BusinessEntities.SurveyQuestion data)
    {
        // A null data argument gives null texts, false flags and zero IDs instead of throwing.
        AppliesTo = data?.AppliesTo;
        IsRequired = data?.IsRequired == true;
        IsTextResponse = data?.IsTextResponse == true;
        Question = data?.Question;
        QuestionID = data?.QuestionID ?? 0;
        SurveyID = data?.SurveyID ?? 0;
    }

    /// <summary>
    /// The conversion reads data directly, so converting a null question throws
    /// NullReferenceException.
    /// </summary>
    public static implicit operator SurveyQuestionsResponse(SurveyQuestion data)
    {
        return new SurveyQuestionsResponse
        {
            Comments = data.UserText,
            QuestionID = data.QuestionID,
            Response = data.IsChecked
        };
    }
}
