/*
 * One survey question with its response type text and an email-alert flag.
 */
namespace MobileDriver.Models.Survey
{
    public class SurveyQuestionData
    {
        /// <summary>
        /// String constants to compare with SurveyQuestionResponseType; the names pair Boolean with
        /// yes/no and Numeric with rating.
        /// </summary>
        public const string YesNoResponseType = "Boolean";
        public const string RateResponseType = "Numeric";

        public int SurveyQuestionID { get; set; }

        public string SurveyQuestion { get; set; }

        public string SurveyQuestionResponseType { get; set; }

        public bool SendEmailAlert { get; set; }

    }
}
