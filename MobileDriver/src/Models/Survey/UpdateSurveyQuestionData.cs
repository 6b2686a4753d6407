/*
 * One answer to send back for a survey question, with Question and Answer held as ints.
 */
namespace MobileDriver.Models.Survey
{
    public class UpdateSurveyQuestionData
    {
        public int SurveyId { get; set; }

        public int SurveyQuestionId { get; set; }

        public int Question { get; set; }

        public int Answer { get; set; }

        public bool SendEmailAlert { get; set; }
    }
}
