/*
 * Collects SscMessageContainer children in insertion order and either renders them as framed
 * report sections or reports whether any child has an error.
 */
using System;
using System.Collections.Generic;

namespace ObsaTra.Model
{
    /// <summary>DB check: container structure, that has a header and list of other containers in a 2-tiered way</summary>
    internal class DBCheckMessageContainer
    {
        private readonly List<SscMessageContainer> sscMessageContainers;

        public DBCheckMessageContainer()
        {
            sscMessageContainers = new List<SscMessageContainer>();
        }

        internal void AddMessage(SscMessageContainer sscMessageContainer)
        {
            sscMessageContainers.Add(sscMessageContainer);
        }

        /// <summary>
        /// Each child yields six lines: a separator, its Info indented by three spaces, a
        /// separator, a blank line, the text from GetMessageErrorWarning, and another blank line;
        /// with no children the list is empty.
        /// </summary>
        internal List<string> ReportStringList()
        {
            List<String> info = new List<string>();
            foreach (SscMessageContainer sscMessageContainer in sscMessageContainers)
            {
                info.Add("======================================================");
                info.Add("   " + sscMessageContainer.Info);
                info.Add("======================================================");
                info.Add("");
                info.Add(sscMessageContainer.GetMessageErrorWarning(true, int.MaxValue));
                info.Add("");
            }
            return info;
        }

        /// <summary>
        /// Returns at the first child whose HasError is true; with no children the result is false.
        /// </summary>
        internal bool HasErrorMessages()
        {
            foreach (SscMessageContainer child in sscMessageContainers)
            {
                if(child.HasError())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
