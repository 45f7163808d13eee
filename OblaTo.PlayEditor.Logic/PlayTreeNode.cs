using System.Windows.Forms;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class PlayTreeNode.
    /// </summary>
    public class PlayTreeNode : TreeNode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlayTreeNode()
        {
        }
    }
}
