using System.Windows.Forms;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class PlaybookTreeNode.
    /// </summary>
    public class PlaybookTreeNode : TreeNode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PlaybookTreeNode()
        {
        }
    }
}
