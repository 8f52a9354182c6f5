using ObsaTra.Model.Data;

namespace ObsaTra.Model
{
    public partial class MixRecipe
    {
        /// <summary>
        /// ChangeType for callers that collect their messages in a container.
        /// </summary>
        public MixSequence ChangeType(MixSequence mixSequence, MixSequenceTypeEnum newType, ref SscMessageContainer sscMessageContainer)
        {
            SscMessage sscMessage = new SscMessage();
            MixSequence ret = ChangeType(mixSequence, newType, ref sscMessage);
            if (!string.IsNullOrEmpty(sscMessage.MessageText))
            {
                sscMessageContainer.Add(sscMessage);
            }
            return ret;
        }
    }
}
