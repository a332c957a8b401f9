using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    public delegate void GroupsHandler(object sender, EventArgs e);

    /// <summary>
    /// Tree of the groups the user may see; the selected group (Session["GroupId"]) or station
    /// (Session["StationId"]) filters the sections.
    /// </summary>
    public class Groups : UserControl
    {
        #region Variables

        private const string IconFolder = "~/images/Iconos/";
        private const string GroupIcon = "2", StationIcon = "6";

        protected TreeView tvGroups;

        public event GroupsHandler ChangeEvent;

        /// <summary>
        /// The tree is being built: Mono's TreeView raises SelectedNodeChanged when the code selects a node.
        /// </summary>
        private bool filling;

        #endregion

        #region Methods

        /// <summary>
        /// Expands the first group.
        /// </summary>
        public void ExpandFirstNode()
        {
            FillTree();
            if (tvGroups.Nodes.Count > 0)
            {
                tvGroups.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// Selects the first group.
        /// </summary>
        public void SelectNodeFirst()
        {
            FillTree();
            if (tvGroups.Nodes.Count > 0)
            {
                tvGroups.Nodes[0].Select();
                Select(tvGroups.Nodes[0]);
            }
        }

        /// <summary>
        /// Builds the tree once (the tree keeps it in its view state): the user's groups under their parents.
        /// </summary>
        private void FillTree()
        {
            if (tvGroups.Nodes.Count > 0 || Session["User"] == null)
            {
                return;
            }
            List<AgrupationInfo> groups = new Agrupation().ListbyUser(((UserInfo)Session["User"]).Id);
            var nodes = new Dictionary<int, TreeNode>();
            foreach (AgrupationInfo group in groups)
            {
                nodes[group.Id] = new TreeNode(group.Name, "g" + group.Id, IconFolder + IconTree.GetGroupingIcon(GroupIcon));
            }
            foreach (AgrupationInfo group in groups)
            {
                TreeNode parent;
                (nodes.TryGetValue(group.ParentId, out parent) ? parent.ChildNodes : tvGroups.Nodes).Add(nodes[group.Id]);
            }
            string selected = Session["StationId"] != null ? "s" + Session["StationId"] : "g" + Session["GroupId"];
            foreach (TreeNode node in nodes.Values)
            {
                if (node.Value == selected)
                {
                    filling = true;
                    node.Select();
                    filling = false;
                    Select(node);
                }
            }
        }

        /// <summary>
        /// Keeps the selected group or station in the session; a group shows its stations below it.
        /// </summary>
        private void Select(TreeNode node)
        {
            int id = int.Parse(node.Value.Substring(1));
            if (node.Value[0] == 's')
            {
                Session["StationId"] = id;
                Session["GroupId"] = int.Parse(node.Parent.Value.Substring(1));
                return;
            }
            Session["GroupId"] = id;
            Session["StationId"] = null;
            node.Expand();
            foreach (TreeNode child in node.ChildNodes)
            {
                if (child.Value[0] == 's')
                {
                    return;
                }
            }
            foreach (StationInfo station in new Stations().ListbyAgrupation(id))
            {
                node.ChildNodes.Add(new TreeNode(station.Pcaliasname ?? station.Computername, "s" + station.Id, IconFolder + IconTree.GetGroupingIcon(StationIcon)));
            }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            FillTree();
        }

        protected void tvGroups_SelectedNodeChanged(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            Select(tvGroups.SelectedNode);
            if (ChangeEvent != null)
            {
                ChangeEvent(this, e);
            }
        }

        #endregion
    }
}
