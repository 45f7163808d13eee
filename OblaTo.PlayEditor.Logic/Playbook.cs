/*
 * Holds a playbook's last-edited time and the TreeNode that lists it in a playbook manager. Its ID
 * is kept in that node's Tag, just as in Play. Every property except IsDisposed throws
 * OblaToObjectDisposedException once Dispose has run.
 */
using System;
using System.Windows.Forms;
using OblaTo.ExceptionHandling;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class Playbook.
    /// </summary>
    public class Playbook : IDisposable
    {
        private const string NodeName = "Playbook";
        private DateTime lastEdited;
        private bool isDisposed = false;
        private TreeNode treeNode = new TreeNode();

        /// <summary>
        /// Constructor
        /// </summary>
        public Playbook()
        {
            // A new playbook's node reads "Playbook" until renamed; its Tag starts null, so ID
            // reads 0.
            this.treeNode.Text = NodeName;
        }
        
        /// <summary>
        /// Indicate the object is disposed. 
        /// </summary>
        public virtual bool IsDisposed
        {
            get
            {
                return this.isDisposed;
            }
        }

        /// <summary>
        /// Indicates the Tree node in the main application that this play goes with if it is to be shown 
        /// in the playbook manager.
        /// </summary>
        public TreeNode TreeNode
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1000);
                }
                return this.treeNode;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1001);
                }
                // The ID travels with the node, so assigning a different node changes what ID
                // returns.
                this.treeNode = value;
            }
        }

        /// <summary>
        /// Marks the playbook disposed without touching the tree node; repeated calls change
        /// nothing, and afterwards every guarded accessor throws.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.isDisposed)
            {
                this.isDisposed = true;
            }
        }

        /// <summary>
        /// The unique ID that identifies the Play book(not useful in this class)
        /// </summary>
        public int ID
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1005);
                }
                // Returns 0 when the node or its Tag is null; otherwise the Tag is unboxed, so a
                // Tag holding a non-int throws InvalidCastException.
                int id = 0;
                if ((this.TreeNode != null) && (this.TreeNode.Tag != null))
                {
                    id = (int)this.TreeNode.Tag;
                }
                return id;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1006);
                }
                // Without a node there is nowhere to store the value, so the setter throws
                // OblaToArgumentNullException.
                if (this.TreeNode != null)
                {
                    this.TreeNode.Tag = value;
                }
                else
                {
                    throw new OblaToArgumentNullException("ID", 1007);
                }
            }
        }

        /// <summary>
        /// Indicates when was the last time the Play was edited.
        /// </summary>
        public DateTime LastEdited
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1002);
                }
                return this.lastEdited;
            }
            set
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1003);
                }
                // Nothing in the playbook updates this on its own; callers set it when the
                // playbook changes.
                this.lastEdited = value;
            }
        }

        /// <summary>
        /// Returns a string that represent the current play short Date Time String.
        /// </summary>
        public string LastEditedShortDateAndTimeString
        {
            get
            {
                if (this.isDisposed)
                {
                    throw new OblaToObjectDisposedException(this.ToString(), 1004);
                }
                // Culture-dependent short date and short time joined by one space, so the same
                // value reads differently under other culture settings.
                return this.lastEdited.ToShortDateString() + " " + this.lastEdited.ToShortTimeString();
            }
        }
    }
}
