/*
 * Tree node that also holds a tool page, assigned after construction through ToolPage.
 */
using ZendaDex.Com.ObdevikControls;
namespace FileAssistant.FenratraControls
{
    public class MenuTreeNode : TreeNode
    {
        public BaseToolPage ToolPage { get; set; }

        public MenuTreeNode(string text) : base(text)
        {
        }
    }
}
