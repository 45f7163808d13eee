using System.Windows.Forms;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class RouteTreeNode.
    /// </summary>
    public class RouteTreeNode : TreeNode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RouteTreeNode()
        {
        }
    }
}
