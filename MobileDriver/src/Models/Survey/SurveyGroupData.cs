/*
 * Header of a survey: ids, completion flag, language code, total question count and client id.
 */
namespace MobileDriver.Models.Survey
{
    public class SurveyGroupData
    {
        public int SurveyId { get; set; }

        public bool SurveyComplete { get; set; }

        public int SurveyQuestionGroupID { get; set; }

        public string LanguageCode { get; set; }

        public int TotalQuestionCount { get; set; }

        public int ClientID { get; set; }
    }
}
