/*
 * Checks a RcdProductKey's DedicatedArticle_Amount against the range 1000 to 10000 and adds an
 * error to the given container when the value falls outside it. The parameterless Validate only
 * returns an empty container.
 */
using System;

namespace ObsaTra.Model.Validater
{
    internal class RctProductKeyValidater : SscValidator
    {
        internal override SscMessageContainer Validate()
        {
            SscMessageContainer sscMessageContainer = new SscMessageContainer();
            return sscMessageContainer;
        }

        internal override void Validate(SmartProduct smartProduct, SscMessageContainer sscMessageContainer)
        {
            ObsaTra.Model.Components.RcdProductKey rcdProductKey = smartProduct as ObsaTra.Model.Components.RcdProductKey;

            // Both bounds are inclusive: 1000 and 10000 pass, while 999 and 10001 add an error
            // whose text has the {0} and {1} placeholders filled with the bounds.
            if (rcdProductKey.DedicatedArticle_Amount < 1000 || rcdProductKey.DedicatedArticle_Amount > 10000)
                sscMessageContainer.Add(MessageType.ERROR, rcdProductKey.GetTechnicalDescription(), Ausgabetexte.RCDProduct + " : " + rcdProductKey.Description+" " + Ausgabetexte.Portionierzeit + " " + Ausgabetexte.ShouldBetween.Replace("{0}", "1000" ).Replace("{1}", "10000" ));


        }
    }
}
