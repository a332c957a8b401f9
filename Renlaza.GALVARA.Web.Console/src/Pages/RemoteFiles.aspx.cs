using System;
using System.IO;
using System.Web.UI.WebControls;
using Renlaza.GALVARA.Common.Objects;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Files of a station through its agent: its drives and folders, a new folder, a file sent into the
    /// folder, a file deleted.
    /// </summary>
    public class RemoteFiles : RemoteStationPage
    {
        #region Controls

        protected DropDownList cboDrives;
        protected TextBox txtPath;
        protected BulletedList lstFolders;
        protected GridView grdFiles;
        protected TextBox txtFolder;
        protected FileUpload fileTransfer;

        #endregion

        protected override int ActionId
        {
            get { return (int)MenuApp.REMOTEFILES; }
        }

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                cboDrives.DataSource = Call(agent => agent.DriveList());
                cboDrives.DataBind();
                Open(cboDrives.SelectedValue);
            }
            Title = (string)GetGlobalResourceObject("Resource", "RemoteFiles");
        }

        protected void cboDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            Open(cboDrives.SelectedValue);
        }

        protected void cmdOpen_Click(object sender, EventArgs e)
        {
            Open(txtPath.Text);
        }

        protected void cmdUp_Click(object sender, EventArgs e)
        {
            string path = txtPath.Text.TrimEnd('/', '\\');
            int last = path.LastIndexOfAny(new char[] { '/', '\\' });
            Open(last < 0 ? txtPath.Text : path.Substring(0, last + 1));
        }

        protected void lstFolders_Click(object sender, BulletedListEventArgs e)
        {
            Open(Child(lstFolders.Items[e.Index].Text));
        }

        protected void cmdCreateFolder_Click(object sender, EventArgs e)
        {
            Answer(Call(agent => agent.CreateDir(Child(txtFolder.Text))), 2);
            Open(txtPath.Text);
        }

        /// <summary>
        /// Sends the uploaded file into the folder: the agent takes it from a folder of the server's own.
        /// </summary>
        protected void cmdTransfer_Click(object sender, EventArgs e)
        {
            if (fileTransfer.HasFile)
            {
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                string name = Path.GetFileName(fileTransfer.FileName);
                Directory.CreateDirectory(folder);
                try
                {
                    fileTransfer.SaveAs(Path.Combine(folder, name));
                    Answer(Call(agent => agent.TransferFile(folder, name, txtPath.Text)), 2);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
            Open(txtPath.Text);
        }

        protected void grdFiles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string name = (string)grdFiles.DataKeys[int.Parse((string)e.CommandArgument)].Value;
            Answer(Call(agent => agent.DeleteFile(Child(name))), 1);
            Open(txtPath.Text);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows a folder: its subfolders and its contents.
        /// </summary>
        private void Open(string path)
        {
            txtPath.Text = path;
            lstFolders.DataSource = Call(agent => agent.DirectoryListExpand(path));
            lstFolders.DataBind();
            grdFiles.DataSource = Call(agent => agent.DirectoryListChange(path));
            grdFiles.DataBind();
        }

        /// <summary>
        /// An entry of the shown folder, with the folder's separator.
        /// </summary>
        private string Child(string name)
        {
            return txtPath.Text.TrimEnd('/', '\\') + (txtPath.Text.Contains("\\") ? "\\" : "/") + name;
        }

        #endregion
    }
}
