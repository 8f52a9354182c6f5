using System;
using System.Collections.Generic;
using ObsaTra.Model;

namespace ObsaTra.Auswertung
{
    /// <summary>
    /// One question of the new-configuration assistant with its answer.
    /// </summary>
    public class AssitenceQuestion
    {
        private string answer;
        private SscMessage sscMessage;

        public string Question { get; private set; }
        public QuestionType QuestionType { get; private set; }
        public List<string> AvailableAnswers { get; private set; }
        public int MinValue { get; set; } = int.MinValue;
        public int MaxValue { get; set; } = int.MaxValue;

        public AssitenceQuestion(string question, QuestionType questionType, string defaultAnswer, List<string> availableAnswers = null)
        {
            Question = question;
            QuestionType = questionType;
            answer = defaultAnswer;
            AvailableAnswers = availableAnswers ?? new List<string>();
        }

        public string GetAnswer()
        {
            return answer ?? "";
        }

        public string GetAnswerString()
        {
            return GetAnswer().Trim();
        }

        public int GetAnswerInt()
        {
            return Util.ToIntOrDefault(GetAnswerString(), MinValue);
        }

        public bool GetAnswerBool()
        {
            bool result;
            return bool.TryParse(GetAnswerString(), out result) && result;
        }

        public void SetAnswer(string answer)
        {
            this.answer = answer;
        }

        public bool DataValid()
        {
            bool valid;
            string text = GetAnswerString();
            switch (QuestionType)
            {
                case QuestionType.NUMBER:
                    int number;
                    valid = int.TryParse(text, out number) && number >= MinValue && number <= MaxValue;
                    break;
                case QuestionType.BOOL:
                    bool flag;
                    valid = bool.TryParse(text, out flag);
                    break;
                case QuestionType.SELECTION:
                    valid = AvailableAnswers.Contains(GetAnswer());
                    break;
                default:
                    valid = Question.Equals(Ausgabetexte.FileName) ? FileUtilities.IsValidFileName(text) : !string.IsNullOrEmpty(text);
                    break;
            }
            sscMessage = valid ? new SscMessage() : new SscMessage(MessageType.ERROR, Ausgabetexte.InvalidThing.Replace("{0}", Question));
            return valid;
        }

        public SscMessage GetSscMessage()
        {
            return sscMessage ?? new SscMessage();
        }
    }
}
