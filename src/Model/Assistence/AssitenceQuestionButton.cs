using System.Collections.Generic;

namespace ObsaTra.Auswertung
{
    /// <summary>
    /// An entry in the assistant's list: its caption, the description above its questions and the questions.
    /// </summary>
    public class AssitenceQuestionButton
    {
        public string ButtonLeftText { get; private set; }
        public string DescriptionR { get; private set; }
        public List<AssitenceQuestion> AssitenceQuestions { get; private set; }

        public AssitenceQuestionButton(string buttonLeftText, string descriptionR, params AssitenceQuestion[] assitenceQuestions)
        {
            ButtonLeftText = buttonLeftText;
            DescriptionR = descriptionR;
            AssitenceQuestions = new List<AssitenceQuestion>(assitenceQuestions);
        }
    }
}
