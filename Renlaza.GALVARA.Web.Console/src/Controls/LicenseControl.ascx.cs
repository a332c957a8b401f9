using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Web.Console.App_Code;

namespace Renlaza.Common.Controls
{
    /// <summary>
    /// Licence panel of an application: the licence totals and the named users (add, delete), and freeing the
    /// session's licence; the Allow… flags show the matching buttons.
    /// </summary>
    public class LicenseControl : UserControl
    {
        #region Controls

        protected Label lblTotal;
        protected Label lblTotalNamed;
        protected RadGrid grdNamedUsers;
        protected TextBox txtUserName;
        protected Button btnAddNamed;
        protected Button btnDeleteNamed;
        protected Button btnFree;

        #endregion

        #region Properties

        public int IdApplication { get; set; }

        /// <summary>
        /// The Allow… flags are set on the first request and kept in the view state.
        /// </summary>
        public bool AllowSetNamedLicense
        {
            get { return Allowed("AllowSetNamedLicense"); }
            set { ViewState["AllowSetNamedLicense"] = value; }
        }

        public bool AllowDeleteLicense
        {
            get { return Allowed("AllowDeleteLicense"); }
            set { ViewState["AllowDeleteLicense"] = value; }
        }

        public bool AllowFreeLicense
        {
            get { return Allowed("AllowFreeLicense"); }
            set { ViewState["AllowFreeLicense"] = value; }
        }

        public bool AllowReleaseInactiveLicense
        {
            get { return Allowed("AllowReleaseInactiveLicense"); }
            set { ViewState["AllowReleaseInactiveLicense"] = value; }
        }

        private bool Allowed(string flag)
        {
            return (bool)(ViewState[flag] ?? false);
        }

        #endregion

        #region Events

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            grdNamedUsers.NeedDataSource += delegate { grdNamedUsers.DataSource = new Licenses().ListNamedUsers(IdApplication); };
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Licenses licenses = new Licenses();
            lblTotal.Text = licenses.GetTotal(IdApplication).ToString();
            lblTotalNamed.Text = licenses.GetTotalNamed(IdApplication).ToString();
            txtUserName.Visible = btnAddNamed.Visible = AllowSetNamedLicense;
            btnDeleteNamed.Visible = AllowDeleteLicense;
            btnFree.Visible = AllowFreeLicense || AllowReleaseInactiveLicense;
        }

        protected void btnAddNamed_Click(object sender, EventArgs e)
        {
            if (!new Licenses().AddNamed(IdApplication, txtUserName.Text.Trim()))
            {
                MessageBox.ShowGlobal("NotAddLicences");
            }
            grdNamedUsers.Rebind();
        }

        protected void btnDeleteNamed_Click(object sender, EventArgs e)
        {
            if (grdNamedUsers.SelectedValue == null)
            {
                MessageBox.ShowGlobal("ErrorSelect");
                return;
            }
            new Licenses().DeleteNamed(IdApplication, grdNamedUsers.SelectedValue.ToString());
            grdNamedUsers.Rebind();
        }

        /// <summary>
        /// Frees the licence that this session holds.
        /// </summary>
        protected void btnFree_Click(object sender, EventArgs e)
        {
            new Licenses().Free(Session.SessionID, IdApplication);
        }

        #endregion
    }

    /// <summary>
    /// Holds the licence panel (~/Controls/LicenseControl.ascx); UserControl gives it.
    /// </summary>
    public class LicenseControlWrapper : Control, INamingContainer
    {
        private Control userControl;

        public Control UserControl
        {
            get
            {
                EnsureChildControls();
                return userControl;
            }
        }

        protected override void CreateChildControls()
        {
            userControl = Page.LoadControl("~/Controls/LicenseControl.ascx");
            userControl.ID = "License";
            Controls.Add(userControl);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }
    }
}
