using System.Collections.Generic;

namespace ObsaTra.Auswertung
{
    /// <summary>
    /// The entries of one step (tab) of the assistant.
    /// </summary>
    public class AssitenceQuestionPage
    {
        public List<AssitenceQuestionButton> AssistenceQuestionButtons { get; private set; }

        public AssitenceQuestionPage(params AssitenceQuestionButton[] assistenceQuestionButtons)
        {
            AssistenceQuestionButtons = new List<AssitenceQuestionButton>(assistenceQuestionButtons);
        }
    }
}
