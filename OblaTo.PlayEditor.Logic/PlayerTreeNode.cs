using System.Windows.Forms;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class PlayerTreeNode.
    /// </summary>
    public class PlayerTreeNode : TreeNode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlayerTreeNode()
        {
        }
    }
}
