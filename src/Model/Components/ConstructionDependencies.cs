using System.Collections.Generic;

namespace ObsaTra.Model.Components
{
    /// <summary>
    /// One record in a dependency tree: the records it is built from are its children, records
    /// standing beside it on the same level are its siblings.
    /// </summary>
    public class SscNode
    {
        private readonly SmartProduct product;

        public List<SscNode> ChildNodes { get; } = new List<SscNode>();

        public List<SscNode> SiblingNodes { get; } = new List<SscNode>();

        public SscNode(SmartProduct product)
        {
            this.product = product;
        }

        public SmartProduct GetProduct()
        {
            return product;
        }
    }

    /// <summary>
    /// Tree of the records a record is built from, rooted at that record.
    /// </summary>
    public class ConstructionDependencies
    {
        public SscNode Root { get; }

        public ConstructionDependencies(SmartProduct product)
        {
            Root = new SscNode(product);
        }

        public void AddChild(ConstructionDependencies constructionDependencies)
        {
            if (constructionDependencies != null)
            {
                Root.ChildNodes.Add(constructionDependencies.Root);
            }
        }

        public void AddChild(SmartProduct product)
        {
            if (product != null)
            {
                Root.ChildNodes.Add(new SscNode(product));
            }
        }

        public void AddSibling(SmartProduct product)
        {
            if (product != null)
            {
                Root.SiblingNodes.Add(new SscNode(product));
            }
        }
    }
}
