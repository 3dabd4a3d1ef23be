/*
 * Extension methods that report whether every node in a TreeNodeCollection is checked, or every
 * node is unchecked.
 */
using System.Windows.Forms;

namespace WELNORA.Controls
{
    internal static class TreeNodeCollectionEx
    {
        /// <summary>
        /// 检查树列表是否全部选中
        /// </summary>
        public static bool IsAllChecked(this TreeNodeCollection treeNodeCollection)
        {
            // Only the nodes directly in this collection are tested, not their children, and the
            // first unchecked node ends the scan.
            foreach (TreeNode treeNode in treeNodeCollection)
            {
                if (!treeNode.Checked)
                {
                    return false;
                }
            }
            // An empty collection counts as all checked, and equally as all unchecked.
            return true;
        }

        /// <summary>
        /// 检查树列表是否全部不选
        /// </summary>
        public static bool IsAllUnChecked(this TreeNodeCollection treeNodeCollection)
        {
            foreach (TreeNode treeNode in treeNodeCollection)
            {
                if (treeNode.Checked)
                {
                    return false;
                }
            }

            return true;
        }
    }

}
