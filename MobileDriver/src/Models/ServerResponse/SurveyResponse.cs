/*
 * Response carrying a survey's group info and its list of questions.
 */
using System.Collections.Generic;
using MobileDriver.Models.Survey;

namespace MobileDriver.Models.ServerResponse
{
    class SurveyResponse : BaseResponse
    {
        public SurveyGroupData GroupData { get; set; }

        public List<SurveyQuestionData> QuestionData { get; set; }
    }
}
