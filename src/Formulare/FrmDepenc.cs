/*
 * Shows a construction dependency structure as an expandable tree in a resizable tool window,
 * closed by its button or by Escape. Print walks from Root through two mutually recursive methods,
 * one for child nodes and one for sibling nodes. Each entry is labelled with the product's type
 * name and its three info texts.
 */
using ObsaTra.Model.Components;
using System;
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public partial class FrmDepenc : Form
    {
        public FrmDepenc(ConstructionDependencies constructionDependencies)
        {
            InitializeComponent();

            FormUtils.SetMainFrameMidScheme(this, null);

            // KeyPreview lets Escape reach Form_KeyDown even while the tree has focus.
            this.KeyPreview = true;
            KeyDown += new KeyEventHandler(this.Form_KeyDown);

            btnExit.Text = Ausgabetexte.Exit;
            MaximizeBox = true;
            MinimizeBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;

            // Print shows only what hangs below or beside Root, never Root itself, so the argument
            // is placed under a new root built on a new SmartProduct to make its own content
            // appear.
            if (constructionDependencies != null)
            {
                ConstructionDependencies newConstrDep = new ConstructionDependencies(new Model.SmartProduct());
                newConstrDep.AddChild(constructionDependencies);
                Print(newConstrDep);
            }
            treeView1.ExpandAll();

        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        public void Print(ConstructionDependencies constructionDependencies)
        {
            // Clearing first means repeated calls replace the tree, and a null argument leaves it
            // empty.
            treeView1.Nodes.Clear();
            if (constructionDependencies == null)
            {
                return;
            }

            PrintChildNode(constructionDependencies.Root, treeView1.Nodes);
            PrintSiblingNode(constructionDependencies.Root, treeView1.Nodes);
        }

        /// <summary>
        /// Siblings are added inside the given collection, which in recursive calls is the tree
        /// entry of the node they belong to, so they appear nested under that node rather than
        /// beside it.
        /// </summary>
        private void PrintSiblingNode(SscNode node, TreeNodeCollection treeNodeCollection)
        {
            foreach (SscNode sibling in node.SiblingNodes)
            {
                var product = sibling.GetProduct();
                // A sibling without a product is skipped together with everything below and beside
                // it, just as PrintChildNode does for children.
                if (product == null)
                {
                    continue;
                }
                Type t = product.GetType();
                string txt = t.Name + ": " + product.GetTopInfo() + ", " + product.GetMiddleInfo() + ", " + product.GetButtonInfo();
                TreeNode newNode = new TreeNode(txt);
                treeNodeCollection.Add(newNode);
                
                PrintChildNode(sibling, newNode.Nodes);
                PrintSiblingNode(sibling, newNode.Nodes);
            }
        }

        private void PrintChildNode(SscNode node, TreeNodeCollection treeNodeCollection)
        {
            foreach (SscNode child in node.ChildNodes)
            {
                var product = child.GetProduct();
                if (product != null)
                {
                    Type t = product.GetType();
                    string txt = t.Name + ": " + product.GetTopInfo() + ", " + product.GetMiddleInfo() + ", " + product.GetButtonInfo();
                    TreeNode newNode = new TreeNode(txt);
                    treeNodeCollection.Add(newNode);

                    PrintChildNode(child, newNode.Nodes);
                    PrintSiblingNode(child, newNode.Nodes);
                }
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
