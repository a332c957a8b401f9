using System;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Registry of a station through its agent: the keys under a key (open, create, rename, delete) and its
    /// values (create or modify, rename, delete).
    /// </summary>
    public class RemoteRegistry : RemoteStationPage
    {
        #region Controls

        protected DropDownList cboHive;
        protected TextBox txtKey;
        protected GridView grdKeys;
        protected TextBox txtKeyName;
        protected GridView grdValues;
        protected TextBox txtValueName;
        protected DropDownList cboValueType;
        protected TextBox txtValueData;

        #endregion

        protected override int ActionId
        {
            get { return (int)MenuApp.REMOTEREGISTRY; }
        }

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Open(cboHive.SelectedValue);
            }
            Title = (string)GetGlobalResourceObject("Resource", "RemoteRegistry");
        }

        protected void cboHive_SelectedIndexChanged(object sender, EventArgs e)
        {
            Open(cboHive.SelectedValue);
        }

        protected void cmdOpen_Click(object sender, EventArgs e)
        {
            Open(txtKey.Text);
        }

        protected void cmdUp_Click(object sender, EventArgs e)
        {
            int last = txtKey.Text.LastIndexOf('\\');
            Open(last < 0 ? txtKey.Text : txtKey.Text.Substring(0, last));
        }

        protected void cmdCreateKey_Click(object sender, EventArgs e)
        {
            Answer(Call(agent => agent.CreateRegistryKey(txtKey.Text + "\\" + txtKeyName.Text)), 1);
            Open(txtKey.Text);
        }

        /// <summary>
        /// Opens, renames (to the name typed) or deletes a key.
        /// </summary>
        protected void grdKeys_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string name = (string)grdKeys.DataKeys[int.Parse((string)e.CommandArgument)].Value;
            if (e.CommandName == "Open")
            {
                Open(txtKey.Text + "\\" + name);
                return;
            }
            Answer(Call(agent => e.CommandName == "Rename" ? agent.RenameRegistryKey(txtKey.Text, name, txtKeyName.Text)
                : agent.DeleteRegistryKey(txtKey.Text + "\\" + name)), 1);
            Open(txtKey.Text);
        }

        protected void cmdSetValue_Click(object sender, EventArgs e)
        {
            Answer(Call(agent => agent.CreateOrModifyRegistryValue(int.Parse(cboValueType.SelectedValue), txtKey.Text, txtValueName.Text, txtValueData.Text)), 1);
            Open(txtKey.Text);
        }

        /// <summary>
        /// Renames (to the name typed) or deletes a value.
        /// </summary>
        protected void grdValues_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string name = (string)grdValues.DataKeys[int.Parse((string)e.CommandArgument)].Value;
            Answer(Call(agent => e.CommandName == "Rename" ? agent.RenameRegistryValue(txtKey.Text, name, txtValueName.Text)
                : agent.DeleteRegistryValue(txtKey.Text, name)), 1);
            Open(txtKey.Text);
        }

        #endregion

        /// <summary>
        /// Shows a key: its subkeys and its values.
        /// </summary>
        private void Open(string key)
        {
            txtKey.Text = key;
            grdKeys.DataSource = Call(agent => agent.RegistryKeyList(key));
            grdKeys.DataBind();
            grdValues.DataSource = Call(agent => agent.RegistryValuesList(key));
            grdValues.DataBind();
        }
    }
}
