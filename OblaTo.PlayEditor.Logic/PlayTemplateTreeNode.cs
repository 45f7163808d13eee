using System.Windows.Forms;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class PlayTemplateTreeNode.
    /// </summary>
    public class PlayTemplateTreeNode : TreeNode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlayTemplateTreeNode()
        {
        }
    }
}
