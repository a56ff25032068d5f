/*
 * Builds a navigation tree on the first page load from a flat table of limit rows, nesting rows
 * under parents by ParentId starting from 0. Each node's link runs a script on the top window to
 * open the row's page in a tab.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Main_Skin_Menu : System.Web.UI.Page
{
    private int userId;
    private DataTable _dataTable;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["User_Id"] != null)
            userId = Convert.ToInt32(Session["User_Id"].ToString());
        // The tree is built only on the first request, so postbacks do not rebuild it.
        if (!Page.IsPostBack)
        {
            ShowTree();
        }
    }

    private void ShowTree()
    {
        TreeView1.Nodes.Clear();
        InitTree();
        BindTree(TreeView1.Nodes, 0);
        TreeView1.ExpandDepth = 1;
    }

    private void InitTree()
    {
        this._dataTable = DAL.LimitService.GetAllLimitsDS().Tables[0];
    }

    private void BindTree(TreeNodeCollection nds, int parentId)
    {
        TreeNode node = null;
        // Depth-first recursion: each row whose ParentId matches becomes a node, and its LimitID
        // then selects its own children (LimitID 5 gathers rows with ParentId=5).
        foreach (DataRow drall in this._dataTable.Select("ParentId=" + parentId))
        {
            node = new TreeNode(drall["LimitName"].ToString(), drall["LimitID"].ToString());
            node.NavigateUrl = "javascript:top.myTab.Cts('" + drall["LimitName"].ToString() + "','" + drall["ToPage"].ToString() + "')";
            nds.Add(node);
            BindTree(node.ChildNodes, Convert.ToInt32(drall["LimitID"]));
        }
    }
}
