/*
 * Runs a page that creates, edits or only shows one client user record. On first load, Page_Load
 * reads the record id and the view flag from the request into ViewState. It then either fills the
 * form through fillFields for an existing record or clears leftover temporary photos for the
 * client kept in session, and sets which controls can be edited through EnableDisableControls. A
 * toolbar click gathers the form fields into a User entity, inserts or updates it through the
 * business facade, stores the saved record in Session["cliente"] and asks client script to close.
 * A posted image is written under TempFiles\Photos\<user id> and then sent on from there with an
 * AFS upload call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Imaging;
using Renlaza.GALVARA.Web.Console.App_Code;
using Renlaza.Common.Exceptions;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common;
using AXCommonr;
using User = Renlaza.Common.Entities.User;


namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// Clase DetailClient
    /// </summary>
    public partial class DetailClient : System.Web.UI.Page
    {
        #region Propiedades

        /// <summary>
        /// Propiedad que contiene el Id del cliente seleccionado
        /// </summary>
        private int Id
        {
            // The value is cached in ViewState on first read, so later postbacks keep the same id
            // even if the query string is gone. For example, "?Id=42" gives 42, and a missing
            // parameter gives -1. A non-numeric value makes Int32.Parse throw a FormatException.
            get
            {
                // Both nested if/else statements sit under this single check, so the request is
                // looked at only when nothing is cached yet.
                if (ViewState["Id"] == null)
                    if (Request.Params["Id"] != null)
                        ViewState["Id"] = Int32.Parse(Request.Params["Id"]);
                    else
                        ViewState["Id"] = -1;
                // The unboxing cast is safe here because the branches above always store an int
                // before this line.
                return (int)(ViewState["Id"]);
            }
            set { ViewState["Id"] = value; }
        }

        /// <summary>
        /// Holds the id of the record being saved, which is separate from Id. It is set in
        /// Page_Load, or from the value returned by the facade's Add after an insert.
        /// </summary>
        private int UserId
        {
            get
            {
                // This getter has no default. It must be set before it is read, because a missing
                // ViewState entry makes the cast fail.
                return (int)(ViewState["UserId"]);
            }
            set { ViewState["UserId"] = value; }
        }

        /// <summary>
        /// Read-only mode flag, cached in ViewState like Id.
        /// </summary>
        private bool View
        {
            get
            {
                // The comparison is case-sensitive, so only the exact text "true" turns view mode
                // on. "True", "1" or a missing parameter all give false.
                if (ViewState["View"] == null)
                    if (Request.Params["view"] != null && Request.Params["view"] == "true")
                        ViewState["View"] = true;
                    else
                        ViewState["View"] = false;
                // After the first read the cached value wins, so changing the query string on a
                // postback has no effect.
                return (bool)(ViewState["View"]);
            }
        }

        #endregion

        /// <summary>
        /// Identificador del usuario que esta logueado en el sistema
        /// </summary>
        int userId
        {
            // Reads the logged-in user from Session["User"]. The cast expects a UserInfo object,
            // and a missing session entry gives null, so reading Id would then throw.
            get
            {
                UserInfo user = (UserInfo)(Session["User"]);
                return user.Id;
            }
            // The setter changes the Id of the object already stored in the session; it does not
            // store a new object.
            set { ((UserInfo)(Session["User"])).Id = value; }
        }

        #region Funciones

        /// <summary>
        /// Evento Generado al cargar la página
        /// </summary>
        /// <param name="sender">Representa el objeto que generá el evento.</param>
        /// <param name="e">Información del evento.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything below runs only on the first GET. On postbacks the controls keep their
            // state through ViewState, so the form is not refilled over the user's edits.
            if (!IsPostBack)
            {
                var usr = new Renlaza.GALVARA.Business.Facade.User();
                // The record is fetched before the Id check, so the facade is also called with -1
                // when no id was given.
                var user = usr.GetObject(Id);

                // Only a positive id counts as an existing record here. Zero and -1 both fall
                // through to the session branch.
                if (Id > 0)
                {
                    // Copying Id into UserId lets the save handler and the photo folder path use
                    // the same key for an existing record.
                    UserId = Id;
                    // DataBind runs before fillFields, so the data-bound lists are filled before
                    // fillFields selects saved values in them.
                    DataBind();
                    fillFields(user);
                }
                else if (Session["cliente"] != null)
                {
                    // Session["cliente"] holds the list written after a successful save. Its first
                    // entry gives the user whose temporary photo folder is cleared. An empty list
                    // would make index 0 throw.
                    List<User> lstUsuario = (List<User>)(Session["cliente"]);
                    UserId = lstUsuario[0].CodeUser;
                    // This folder is the same one the save handler writes uploads into and then
                    // sends to AFS. Emptying it stops old photos from being uploaded again on the
                    // next save.
                    if (Directory.Exists(Server.MapPath("..\\TempFiles\\Photos\\" + UserId)))
                    {
                        DirectoryInfo dirtemp = new DirectoryInfo(Server.MapPath("..\\TempFiles\\Photos\\" + UserId));
                        FileInfo[] filestemp = dirtemp.GetFiles();
                        // GetFiles is called a second time only for the count; the deletion loop
                        // uses the snapshot taken just above.
                        if (dirtemp.GetFiles().Length > 0)
                        {
                            foreach (FileInfo temp in filestemp)
                            {
                                temp.Delete();
                            }
                        }
                    }
                }
                // Runs for every first load, whether the record is new, existing or taken from the
                // session.
                EnableDisableControls(View);
                var scriptload = new System.Text.StringBuilder();
                scriptload.Append(@"<script>Load();</script>");
                // Registers a call to the page's client-side Load function. The fixed key "Load"
                // means repeated registrations in the same response are added only once.
                this.ClientScript.RegisterStartupScript(typeof(string), "Load", scriptload.ToString());

            }
        }

        /// <summary>
        /// Habilita/Deshabilita los controles del formulario
        /// </summary>
        /// <param name="view">Variable que habilita o deshabilita los controles.</param>
        private void EnableDisableControls(bool view)
        {
            // The branch is decided by the View property. In view mode toolbar button 3 is the
            // only one shown, and every input is made read-only or disabled. In edit mode the same
            // inputs are opened.
            if (View)
            {
                RadToolbar1.Visible = true;
                RadToolbarButton1.Visible = false;
                RadToolbarButton2.Visible = false;
                RadToolbarButton3.Visible = true;
                this.txtNombre.ReadOnly = true;
                this.txtUserName.ReadOnly = true;
                this.txtClave.ReadOnly = true;
                this.txtConfirmeClave.ReadOnly = true;
                this.FileUpload1.Visible = false;
                this.lblFoto.Visible = false;
                this.cmboGrpEspecia.Enabled = false;
                this.chkBoxUsuarioEspec.Enabled = false;
                this.chkBoxUsuario.Enabled = false;
                this.cmbCountry.Enabled = false;
                this.cmbSite.Enabled = false;
                this.cmbFloor.Enabled = false;
                this.cmbNumDepto.Enabled = false;
                this.cmbDepto.Enabled = false;
                this.cmbCity.Enabled = false;
                this.cmbBulding.Enabled = false;
                this.cmbTypeId.Enabled = false;
                this.DateIniTextBox.Enabled = false;
                this.txtIdentification.ReadOnly = true;
                this.txtAddress1.ReadOnly = true;
                this.txtAddress2.ReadOnly = true;
                this.txtPhone1.ReadOnly = true;
                this.txtPhone2.ReadOnly = true;
                this.txtPhone3.ReadOnly = true;
                this.txtExt.ReadOnly = true;
                this.txtMail.ReadOnly = true;
                this.txtMobil.ReadOnly = true;
                this.Field1TextBox.ReadOnly = true;
                this.Field2TextBox.ReadOnly = true;
                this.Field3TextBox.ReadOnly = true;
                this.Field4TextBox.ReadOnly = true;
                this.Field5TextBox.ReadOnly = true;
                this.Field6TextBox.ReadOnly = true;
                this.Field7TextBox.ReadOnly = true;
                this.Field8TextBox.ReadOnly = true;
                this.Field9TextBox.ReadOnly = true;
                this.Field10TextBox.ReadOnly = true;
                this.txtFax.ReadOnly = true;
            }
            else
            {
                RadToolbar1.Visible = true;
                // This checks only for -1, so an id of 0 from the query string shows button 2
                // here, even though Page_Load treats 0 as having no record.
                if (Id != -1)
                {
                    this.RadToolbarButton2.Visible = true;
                    this.RadToolbarButton1.Visible = false;

                }

                else
                {
                    this.RadToolbarButton2.Visible = false;
                    this.RadToolbarButton1.Visible = true;
                }
                // Button 3 is shown in both modes and in both the new and the existing case.
                RadToolbarButton3.Visible = true;

                this.txtNombre.ReadOnly = false;
                this.txtUserName.ReadOnly = false;
                this.txtClave.ReadOnly = false;
                this.txtConfirmeClave.ReadOnly = false;
                // The file picker and its label are hidden in view mode and shown again here, so a
                // photo can only be posted while editing.
                this.FileUpload1.Visible = true;
                this.lblFoto.Visible = true;
                this.cmboGrpEspecia.Enabled = true;
                this.chkBoxUsuarioEspec.Enabled = true;
                this.chkBoxUsuario.Enabled = true;
                this.cmbCountry.Enabled = true;
                this.cmbSite.Enabled = true;
                this.cmbFloor.Enabled = true;
                this.cmbNumDepto.Enabled = true;
                this.cmbDepto.Enabled = true;
                this.cmbCity.Enabled = true;
                this.cmbBulding.Enabled = true;
                this.cmbTypeId.Enabled = true;
                this.DateIniTextBox.Enabled = true;
                this.txtIdentification.ReadOnly = false;
                this.txtAddress1.ReadOnly = false;
                this.txtAddress2.ReadOnly = false;
                this.txtPhone1.ReadOnly = false;
                this.txtPhone2.ReadOnly = false;
                this.txtPhone3.ReadOnly = false;
                this.txtExt.ReadOnly = false;
                this.txtMail.ReadOnly = false;
                this.txtMobil.ReadOnly = false;
                this.Field1TextBox.ReadOnly = false;
                this.Field2TextBox.ReadOnly = false;
                this.Field3TextBox.ReadOnly = false;
                this.Field4TextBox.ReadOnly = false;
                this.Field5TextBox.ReadOnly = false;
                this.Field6TextBox.ReadOnly = false;
                this.Field7TextBox.ReadOnly = false;
                this.Field8TextBox.ReadOnly = false;
                this.Field9TextBox.ReadOnly = false;
                this.Field10TextBox.ReadOnly = false;
                this.txtFax.ReadOnly = false;
            }
        }

        /// <summary>
        /// Muestra los mensajes de información al usuario en el proceso de guardar o modificar
        /// </summary>
        /// <param name="cod">Numero de la operación ejecutada</param>
        private void msg(int cod)
        {
            // Only codes 1 and 2 register anything; any other value leaves the response without a
            // script.
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            switch (cod)
            {
                // Code 1 is used after a successful insert or update, and calls the client
                // function CloseAndRebind.
                case 1:
                    stb.Append(@"<script Type=""text/javascript"">CloseAndRebind()</script>");
                    this.ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", stb.ToString());
                    break;

                // Code 2 is used by the cancel command, and calls CloseOnReload without saving
                // anything.
                case 2:
                    stb.Append(@"<script>CloseOnReload()</script>");
                    this.ClientScript.RegisterStartupScript(typeof(string), "CloseOnReload", stb.ToString());
                    break;
            }
        }
        #endregion

        /// <summary>
        /// método para los eventos click de la barra de herramientas, 
        /// <processo>para guardar o cancelar la creación de un nuevo cliente</processo>
        /// </summary>
        /// <param name="sender">Representa el objeto que generá el evento.</param>
        /// <param name="e">Información del evento.</param>
        protected void RadToolbar1_OnClick(object sender, Telerik.WebControls.RadToolbarClickEventArgs e)
        {
            // Any command name other than "Cancelar" leads to a save attempt. Within that path
            // only "Nuevo" inserts, and every other name updates.
            if (e.Button.CommandName != "Cancelar")
            {

                // Any exception inside the save path, such as int.Parse on an empty combo value,
                // is caught by the outer catch and shown as the UnknowError message.
                try
                {
                    // IsValid gives the result of the page validators. If it is false, no field is
                    // read and the VerifyRequiredField message is shown.
                    if (IsValid)
                    {
                        // At least one of the two type checkboxes must be checked. Otherwise
                        // nothing is saved and ErrorNewUserNoRoleSelected is shown.
                        if (chkBoxUsuario.Checked || chkBoxUsuarioEspec.Checked)
                        {
                            string Uname = null;
                            string UUName = null;
                            string UUPassword = null;
                            string Address1 = null;
                            string Address2 = null;
                            string Fax = null;
                            string Phone1 = null;
                            string Phone2 = null;
                            string Phone3 = null;
                            string Ext = null;
                            string Mail = null;
                            string Mobil = null;
                            string JoinedTimeSheet = null;
                            // The starting photo name is the stored photo of an existing record,
                            // or "sinfoto.jpg" for a new one. An upload may replace it further
                            // down. This calls the facade a second time, separate from Page_Load.
                            string UserBName = Id > 0 ? new Renlaza.GALVARA.Business.Facade.User().GetObject(Id).Photo : "sinfoto.jpg";
                            string IdentificationNumber = null;
                            string TypeId = null;
                            string AduField1 = null;
                            string AduField2 = null;
                            string AduField3 = null;
                            string AduField4 = null;
                            string AduField5 = null;
                            string AduField6 = null;
                            string AduField7 = null;
                            string AduField8 = null;
                            string AduField9 = null;
                            string AduField10 = null;
                            int? CodeProfile = null;
                            int? CodeDepto = null;
                            int? CodeDeptLeader = null;
                            int? CountryId = null;
                            int? CityId = null;
                            int? DepartmentId = null;
                            int? SiteId = null;
                            int? BuildingId = null;
                            int? FloorId = null;
                            int? NumberDepartmentId = null;
                            int State = 1;
                            // This local hides the UserId property for the rest of the block. The
                            // code must write this.UserId to reach the ViewState value, while
                            // plain UserId passed to the User constructor stays null.
                            int? UserId = null;
                            DateTime? UserBirthDate = null;

                            Uname = txtNombre.Text;
                            UUName = txtUserName.Text;

                            // A blank or all-space password leaves UUPassword null. The EncryptDB
                            // call fills UUPassword through its out parameter only when text was
                            // typed.
                            if (txtClave.Text.Trim() != "")
                            {
                                var encrypt = new TCommonrAXClass();
                                encrypt.EncryptDB(txtClave.Text, out UUPassword);
                            }

                            // The file name is replaced only when a file was posted and its
                            // extension matches a GDI+ image decoder. Otherwise the name from the
                            // line above is kept.
                            if (this.FileUpload1.PostedFile != null && FileUpload1.PostedFile.FileName.ToString() != ""
                                && IsImageFileName(FileUpload1.PostedFile.FileName))
                            {
                                // Spaces become underscores, and then anything up to the last
                                // backslash is dropped. For example, "C:\My Pics\me 1.png" becomes
                                // "C:\My_Pics\me_1.png", then position is 11 and the result is
                                // "me_1.png". A bare "me 1.png" gives position 0 and stays
                                // "me_1.png".
                                UserBName = this.FileUpload1.PostedFile.FileName.ToString().Replace(" ", "_");

                                int position = UserBName.LastIndexOf(@"\") + 1;

                                if (position > 0)
                                    UserBName = UserBName.Substring(position);
                            }

                            // The work-group profile is read only when its checkbox is checked,
                            // matching the visibility toggled in
                            // chkBoxUsuarioEspec_CheckedChanged. Otherwise CodeProfile stays null.
                            if (chkBoxUsuarioEspec.Checked)
                                CodeProfile = int.Parse(cmboGrpEspecia.SelectedValue);

                            // Each combo's selected value is parsed as an int. A control that
                            // exists but has no selected item, or has a non-numeric value, throws
                            // and ends the save through the outer catch.
                            CodeDepto = cmbDepto != null ? int.Parse(cmbDepto.SelectedItem.Value) : new int?();
                            // Each text field follows the same pattern: it takes the control's
                            // text when the control exists and otherwise keeps null. Empty boxes
                            // therefore send empty strings, not null.
                            Address1 = txtAddress1 != null ? (Address1 = txtAddress1.Text) : Address1;
                            Address2 = txtAddress2 != null ? (Address2 = txtAddress2.Text) : Address2;
                            Phone1 = txtPhone1 != null ? (Phone1 = txtPhone1.Text) : Phone1;
                            Phone2 = txtPhone2 != null ? (Phone2 = txtPhone2.Text) : Phone2;
                            Phone3 = txtPhone3 != null ? (Phone3 = txtPhone3.Text) : Phone3;
                            Ext = txtExt != null ? (Ext = txtExt.Text) : Ext;
                            Fax = txtFax != null ? (Fax = txtFax.Text) : Fax;
                            Mobil = txtMobil != null ? (Mobil = txtMobil.Text) : Mobil;
                            Mail = txtMail != null ? (Mail = txtMail.Text) : Mail;
                            CountryId = cmbCountry != null ? int.Parse(cmbCountry.SelectedItem.Value) : new int?();
                            CityId = cmbCity != null ? int.Parse(cmbCity.SelectedItem.Value) : new int?();
                            SiteId = cmbSite != null ? int.Parse(cmbSite.SelectedItem.Value) : new int?();
                            BuildingId = cmbBulding != null ? int.Parse(cmbBulding.SelectedItem.Value) : new int?();
                            FloorId = cmbFloor != null ? int.Parse(cmbFloor.SelectedItem.Value) : new int?();
                            NumberDepartmentId = cmbNumDepto != null ? int.Parse(cmbNumDepto.SelectedItem.Value) : new int?();
                            // An empty date picker sends null instead of a default date.
                            UserBirthDate = this.DateIniTextBox != null ? (this.DateIniTextBox.IsEmpty ? new DateTime?() : this.DateIniTextBox.SelectedDate) : UserBirthDate;
                            // The identity type value is trimmed, unlike the other text fields.
                            TypeId = cmbTypeId != null ? (TypeId = cmbTypeId.SelectedItem.Value.Trim()) : TypeId;
                            IdentificationNumber = txtIdentification != null ? (IdentificationNumber = txtIdentification.Text) : IdentificationNumber;
                            AduField1 = Field1TextBox != null ? (AduField1 = Field1TextBox.Text) : AduField1;
                            AduField2 = Field2TextBox != null ? (AduField2 = Field2TextBox.Text) : AduField2;
                            AduField3 = Field3TextBox != null ? (AduField3 = Field3TextBox.Text) : AduField3;
                            AduField4 = Field4TextBox != null ? (AduField4 = Field4TextBox.Text) : AduField4;
                            AduField5 = Field5TextBox != null ? (AduField5 = Field5TextBox.Text) : AduField5;
                            AduField6 = Field6TextBox != null ? (AduField6 = Field6TextBox.Text) : AduField6;
                            AduField7 = Field7TextBox != null ? (AduField7 = Field7TextBox.Text) : AduField7;
                            AduField8 = Field8TextBox != null ? (AduField8 = Field8TextBox.Text) : AduField8;
                            AduField9 = Field9TextBox != null ? (AduField9 = Field9TextBox.Text) : AduField9;
                            AduField10 = Field10TextBox != null ? (AduField10 = Field10TextBox.Text) : AduField10;
                            var us = new Renlaza.GALVARA.Business.Facade.User();
                            var lstUsuario = new List<User>();
                            // Both branches build the User with the same long positional argument
                            // list. The only difference is the record id: -1 for an insert and
                            // this.UserId for an update. Both lists must be kept in step when
                            // fields change.
                            if (e.Button.CommandName == "Nuevo")
                            {
                                User usu = new User(Address1, Address2, JoinedTimeSheet, BuildingId,
                                    CodeDeptLeader, null, CityId, UUPassword, CodeDepto, DepartmentId, CodeProfile, -1,
                                    null, CountryId, Mail, Ext, Fax, null, FloorId, IdentificationNumber, TypeId,
                                    Mobil, null, null, NumberDepartmentId, Phone1, Phone2, Phone3, null, SiteId, null, Uname,
                                    State, UserBirthDate, UserBName, null, UUName, null, UserId, null, null, null, null, null,
                                    null, null, null,
                                    null, null, null,
                                    null, null, AduField1, AduField2, AduField3, AduField4, AduField5,
                                    AduField6, AduField7, AduField8, AduField9, AduField10, null);

                                if (chkBoxUsuarioEspec.Checked && chkBoxUsuario.Checked)
                                    usu.Role = 3; //El usuario pertenece a un grupo de trabajo y es de ambos tipos
                                else if (chkBoxUsuarioEspec.Checked && !chkBoxUsuario.Checked)
                                    usu.Role = 1; // El usuario es del Grupo de trabajo
                                else if (!chkBoxUsuarioEspec.Checked && chkBoxUsuario.Checked)
                                    usu.Role = 2; // El usuario es regular
                                else
                                    usu.Role = 0; //El usuario no es de ningún tipo

                                // An insert needs both password boxes filled. Unlike the trim
                                // check above, this compares the raw text, so spaces pass here but
                                // still leave UUPassword null.
                                if (txtClave.Text != "" && txtConfirmeClave.Text != "")
                                {
                                    // The id returned by Add is stored in ViewState. A value above
                                    // zero counts as success and is later used to name the
                                    // temporary photo folder.
                                    this.UserId = us.Add(usu);
                                    if (this.UserId > 0)
                                    {
                                        // The saved record is read back and stored as a
                                        // one-element list. Page_Load later uses its CodeUser to
                                        // clear this user's temporary photos.
                                        User savedUser = us.GetObject(this.UserId);
                                        lstUsuario.Add(savedUser);
                                        Session["cliente"] = lstUsuario;
                                        this.msg(1);
                                    }
                                    else
                                    {
                                        MessageBox.ShowGlobal("Resource", "UnknowError");
                                        // A failed insert returns here, so the photo upload below
                                        // is skipped.
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.ShowGlobal("Resource", "PassNoWrite");
                                    // A missing password also returns before any upload.
                                    return;
                                }
                            }
                            else
                            {
                                User usu = new User(Address1, Address2, JoinedTimeSheet, BuildingId,
                                    CodeDeptLeader, null, CityId, UUPassword, CodeDepto, DepartmentId, CodeProfile,
                                    this.UserId, null, CountryId, Mail, Ext, Fax, null, FloorId,
                                    IdentificationNumber, TypeId, Mobil, null, null, NumberDepartmentId, Phone1, Phone2,
                                    Phone3, null, SiteId, null, Uname, State, UserBirthDate, UserBName, null, UUName, null, UserId, null, null, null, null, null,
                                    null, null, null,
                                    null, null, null,
                                    null, null, AduField1, AduField2, AduField3, AduField4, AduField5,
                                    AduField6, AduField7, AduField8, AduField9, AduField10, null);

                                if (chkBoxUsuarioEspec.Checked && chkBoxUsuario.Checked)
                                    usu.Role = 3; //El usuario pertenece a un grupo de trabajo y es de ambos tipos
                                else if (chkBoxUsuarioEspec.Checked && !chkBoxUsuario.Checked)
                                    usu.Role = 1; // El usuario es del Grupo de trabajo
                                else if (!chkBoxUsuarioEspec.Checked && chkBoxUsuario.Checked)
                                    usu.Role = 2; // El usuario es regular
                                else
                                    usu.Role = 0; //El usuario no es de ningún tipo
                                bool updated = false;
                                // Update reports success as a bool. A failure only shows an error
                                // and does not return, so the photo upload below still runs.
                                updated = us.Update(usu);
                                {
                                    if (updated)
                                    {
                                        User savedUser = us.GetObject(this.UserId);
                                        lstUsuario.Add(savedUser);
                                        Session["cliente"] = lstUsuario;
                                        this.msg(1);
                                    }
                                    else
                                        MessageBox.ShowGlobal("Resource", "UnknowError");
                                }
                            }
                            // The upload step runs whenever a file name was posted, even for a
                            // non-image. In that case the else branch below shows FilesError.
                            if (this.FileUpload1.PostedFile != null && FileUpload1.PostedFile.FileName.ToString() != "")
                            {
                                string PathFiles = FileUpload1.PostedFile.FileName.ToString();
                                // The AFS instance is shared by the size check and the upload loop
                                // further down.
                                var afs = new AFS();

                                var total_bytes = FileUpload1.PostedFile.ContentLength; //Número total de Bytes.
                                var rawData = new byte[total_bytes];  //Arreglo de tipo byte donde se guarda el archivo.
                                var hpf = this.FileUpload1.PostedFile;
                                // The allowed size is decided by AFS from the content length,
                                // before any bytes are read.
                                var sizeAllowed = afs.ValidateAFSFileSize(hpf.ContentLength);

                                //Verifica que exista el directorio
                                if (!Directory.Exists(Server.MapPath("..\\TempFiles\\")))
                                    Directory.CreateDirectory(Server.MapPath("..\\TempFiles\\"));

                                // The file is written to disk only when both the size and the
                                // image-extension checks pass.
                                if (sizeAllowed == true && IsImageFileName(hpf.FileName))
                                {
                                    //Contenido del archivo.                                    
                                    total_bytes = hpf.ContentLength;
                                    // The buffer is sized to the reported content length, and the
                                    // stream is read into it with a single Read call.
                                    rawData = new byte[total_bytes];
                                    System.IO.Stream myStream = hpf.InputStream;
                                    myStream.Read(rawData, 0, total_bytes);
                                    myStream.Close();

                                    //Nombre del archivo.
                                    string filename = Path.GetFileName(hpf.FileName);
                                    // Spaces are replaced here as well, so the disk name matches
                                    // the UserBName saved in the record.
                                    filename = filename.Replace(" ", "_");
                                    //Crear el directorio para la imagen.
                                    string PathName = Server.MapPath(@"..\TempFiles\Photos\" + Convert.ToString(this.UserId));
                                    // CreateDirectory returns the existing folder if it is already
                                    // there, so a repeated save reuses the same path.
                                    DirectoryInfo temp = Directory.CreateDirectory(PathName);
                                    try
                                    {
                                        //Guardar el archivo en el directorio.                                        
                                        string sFileName = Path.Combine(temp.FullName, filename);
                                        // FileMode.Create overwrites a file with the same name
                                        // from an earlier save.
                                        FileStream oFileStream = new FileStream(sFileName, FileMode.Create);
                                        oFileStream.Write(rawData, 0, rawData.Length);
                                        oFileStream.Close();
                                    }
                                    catch (Exception)
                                    {
                                        // A write failure only shows FilesError. The loop below
                                        // then uploads whatever files are already in the folder.
                                        MessageBox.ShowGlobal("Resource", "FilesError");
                                    }
                                }
                                else
                                {
                                    MessageBox.ShowGlobal("Resource", "FilesError");
                                }

                                //Sube los archivos al AFS
                                if (Directory.Exists(Server.MapPath(@"..\TempFiles\Photos\" + this.UserId)))
                                {
                                    // Every file in this user's temporary folder is sent, not only
                                    // the one just posted. That is why Page_Load empties the
                                    // folder first.
                                    DirectoryInfo dirtemp = new DirectoryInfo(Server.MapPath(@"..\TempFiles\Photos\" + Convert.ToString(this.UserId)));
                                    FileInfo[] filestemp = dirtemp.GetFiles();
                                    if (dirtemp.GetFiles().Length > 0)
                                    {
                                        ///obtener nombre del archivo incluyendo su ruta.
                                        string filename;
                                        foreach (FileInfo temp in filestemp)
                                        {
                                            // Builds the full local path from the folder and the
                                            // file name, and AFS receives it together with the
                                            // target folder for this user id.
                                            filename = dirtemp + @"\" + temp.Name;
                                            try
                                            {
                                                // Each file is uploaded separately. One failure
                                                // shows FilesError and the loop moves on to the next
                                                // file.
                                                afs.UploadFile(filename, @"ServiceDesk/Photos/" + this.UserId);
                                            }
                                            catch (Exception)
                                            {
                                                MessageBox.ShowGlobal("Resource", "FilesError");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Neither type checkbox was checked, so no field was read and nothing
                            // was saved.
                            MessageBox.ShowGlobal("Resource", "ErrorNewUserNoRoleSelected");
                        }
                    }//fin de IsValid
                    else
                    {
                        // Shown when the page validators fail.
                        MessageBox.ShowGlobal("Resource", "VerifyRequiredField");
                    }

                }
                catch (Exception)
                {
                    // Covers parse errors, facade errors and anything else thrown in the save
                    // path.
                    MessageBox.ShowGlobal("Resource", "UnknowError");
                }
            }
            else
            {
                // Cancel closes the window through the client script without validating or saving.
                this.msg(2);
            }
        }//fin metodo

        /// <summary>
        /// Shows the work-group combo and its label only while the work-group checkbox is checked.
        /// The save handler reads the combo only in that same state.
        /// </summary>
        protected void chkBoxUsuarioEspec_CheckedChanged(object sender, EventArgs e)
        {

            if (chkBoxUsuarioEspec.Checked == false)
            {
                cmboGrpEspecia.Visible = false;
                lblGrupoTrabajo.Visible = false;

            }
            else
            {
                cmboGrpEspecia.Visible = true;
                lblGrupoTrabajo.Visible = true;
            }

        }

        /// <summary>
        /// Accepts a name whose extension appears in the pattern list of any installed GDI+ image
        /// decoder, ignoring case. For example, "photo.JPG" gives ".JPG", which matches the JPEG
        /// pattern "*.JPG". "notes.txt" matches no pattern, and a name with no extension returns
        /// false at once.
        /// </summary>
        private static bool IsImageFileName(string fileName)
        {
            // GetFileName runs first, so a full client path such as "C:\a.b\photo" is judged by
            // its last part only.
            string extension = Path.GetExtension(Path.GetFileName(fileName));
            if (string.IsNullOrEmpty(extension))
                return false;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders())
            {
                if (codec.FilenameExtension == null)
                    continue;
                // Decoder patterns come as a semicolon list such as "*.BMP;*.DIB". Each entry is
                // trimmed and reduced to its extension before it is compared.
                foreach (string pattern in codec.FilenameExtension.Split(';'))
                {
                    if (string.Equals(Path.GetExtension(pattern.Trim()), extension, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            // No decoder pattern matched.
            return false;
        }

        /// <summary>
        /// Copies a stored User into the form controls. Any exception is shown as UnknowError
        /// instead of breaking the page load.
        /// </summary>
        private void fillFields(User user)
        {
            try
            {
                var afs = new AFS();
                // Page_Load calls this only inside its own first-load block, so this check always
                // holds there.
                if (!IsPostBack)
                {
                    txtNombre.Text = user.Uname;
                    txtUserName.Text = user.UserName;

                    // Role is mapped back to the two checkboxes as the save handler sets it: 1
                    // work group only, 2 regular only, 3 both. Any other value leaves both
                    // unchecked.
                    if (user.Role == 1)
                    {
                        chkBoxUsuarioEspec.Checked = true;
                        // For a work-group user the profile combo and label are shown only when a
                        // profile is stored. A null profile hides them again.
                        if (user.CodeProfile != null)
                        {
                            lblGrupoTrabajo.Visible = true;
                            cmboGrpEspecia.Visible = true;
                            // A nullable int with no value gives "" from ToString, so this branch
                            // clears the selection when the value is empty.
                            if (user.CodeProfile.ToString() != "")
                                cmboGrpEspecia.SelectedValue = user.CodeProfile.ToString();
                            else
                                cmboGrpEspecia.SelectedIndex = -1;
                        }
                        else
                        {

                            lblGrupoTrabajo.Visible = false;
                            cmboGrpEspecia.Visible = false;
                        }
                    }
                    else if (user.Role == 2)
                    {
                        chkBoxUsuario.Checked = true;
                        // For a regular user the combo is not made visible, but it is still set. A
                        // null CodeProfile gives "" here and clears the selection.
                        if (user.CodeProfile.ToString() != "")
                            cmboGrpEspecia.SelectedValue = user.CodeProfile.ToString();
                        else
                            cmboGrpEspecia.SelectedIndex = -1;
                    }
                    else if (user.Role == 3)
                    {

                        chkBoxUsuario.Checked = true;
                        chkBoxUsuarioEspec.Checked = true;

                        if (user.CodeProfile != null)
                        {
                            lblGrupoTrabajo.Visible = true;
                            cmboGrpEspecia.Visible = true;
                            if (user.CodeProfile.ToString() != "")
                                cmboGrpEspecia.SelectedValue = user.CodeProfile.ToString();
                            else
                                cmboGrpEspecia.SelectedIndex = -1;
                        }
                        else
                        {
                            lblGrupoTrabajo.Visible = false;
                            cmboGrpEspecia.Visible = false;
                        }
                    }

                    // The address, location and custom fields are filled only for a positive id,
                    // the same rule Page_Load uses.
                    if (Id > 0)
                    {
                        if (cmbDepto != null)
                        {
                            // Both "" (null) and "0" count as unset and clear the selection. For
                            // example, 12 gives "12" and selects that item, while null or 0 gives
                            // SelectedIndex -1.
                            if (user.CodeDepto.ToString() != "" && user.CodeDepto.ToString() != "0")
                                cmbDepto.SelectedValue = user.CodeDepto.ToString();
                            else
                                cmbDepto.SelectedIndex = -1;
                        }
                        // Each text box is set to the matching property when the control exists.
                        // The assignment inside the conditional and the outer assignment give the
                        // same value.
                        txtAddress1.Text = txtAddress1 != null ? (txtAddress1.Text = user.Address1) : txtAddress1.Text;
                        txtAddress2.Text = txtAddress2 != null ? (txtAddress2.Text = user.Address2) : txtAddress2.Text;
                        txtPhone1.Text = txtPhone1 != null ? (txtPhone1.Text = user.Phone1) : txtPhone1.Text;
                        txtPhone2.Text = txtPhone2 != null ? (txtPhone2.Text = user.Phone2) : txtPhone2.Text;
                        txtPhone3.Text = txtPhone3 != null ? (txtPhone3.Text = user.Phone3) : txtPhone3.Text;
                        txtExt.Text = txtExt != null ? (txtExt.Text = user.Ext) : txtExt.Text;
                        txtFax.Text = txtFax != null ? (txtFax.Text = user.Fax) : txtFax.Text;
                        txtMobil.Text = txtMobil != null ? (txtMobil.Text = user.Mobil) : txtMobil.Text;
                        txtMail.Text = txtMail != null ? (txtMail.Text = user.Email) : txtMail.Text;
                        // The location combos follow the same rule as the department combo: a null
                        // or 0 id clears the selection.
                        if (cmbCountry != null)
                            if (user.CountryId.ToString() != "" && user.CountryId.ToString() != "0")
                                this.cmbCountry.SelectedValue = user.CountryId.ToString();
                            else
                                cmbCountry.SelectedIndex = -1;
                        if (cmbCity != null)
                            if (user.CityId.ToString() != "" && user.CityId.ToString() != "0")
                                cmbCity.SelectedValue = user.CityId.ToString();
                            else
                                cmbCity.SelectedIndex = -1;
                        if (cmbSite != null)
                            if (user.SiteId.ToString() != "" && user.SiteId.ToString() != "0")
                                cmbSite.SelectedValue = user.SiteId.ToString();
                            else
                                cmbSite.SelectedIndex = -1;
                        if (cmbBulding != null)
                            if (user.BuildingId.ToString() != "" && user.BuildingId.ToString() != "0")
                                cmbBulding.SelectedValue = user.BuildingId.ToString();
                            else
                                cmbBulding.SelectedIndex = -1;
                        if (cmbFloor != null)
                            if (user.FloorId.ToString() != "" && user.FloorId.ToString() != "0")
                                cmbFloor.SelectedValue = user.FloorId.ToString();
                            else
                                cmbFloor.SelectedIndex = -1;
                        if (cmbNumDepto != null)
                            if (user.NumberDepartmentId.ToString() != "" && user.NumberDepartmentId.ToString() != "0")
                                cmbNumDepto.SelectedValue = user.NumberDepartmentId.ToString();
                            else
                                cmbNumDepto.SelectedIndex = -1;

                        // A null birth date leaves the date picker as it was.
                        if (this.DateIniTextBox != null)
                            if (user.UserBirthDate != null)
                                this.DateIniTextBox.SelectedDate = user.UserBirthDate;
                        if (this.cmbTypeId != null)
                        {
                            // The identity type is stored as display text and is matched by item
                            // text, not by value. If that lookup throws, the empty catch leaves
                            // the combo as it was, and the other fields still load.
                            try
                            {
                                if (user.IdentityType.ToString() != "")
                                    this.cmbTypeId.SelectedValue = this.cmbTypeId.Items.FindByText(user.IdentityType.ToString()).Value;
                                else
                                    this.cmbTypeId.SelectedIndex = -1;
                            }
                            catch (Exception) { }
                        }
                        // The identification number and the ten custom fields use the same
                        // control-exists pattern as the address fields.
                        this.txtIdentification.Text = this.txtIdentification != null ? (this.txtIdentification.Text = user.IdentityNumber) : this.txtIdentification.Text;
                        Field1TextBox.Text = Field1TextBox != null ? (Field1TextBox.Text = user.AduField1) : Field1TextBox.Text;
                        Field2TextBox.Text = Field2TextBox != null ? (Field2TextBox.Text = user.AduField2) : Field2TextBox.Text;
                        Field3TextBox.Text = Field3TextBox != null ? (Field3TextBox.Text = user.AduField3) : Field3TextBox.Text;
                        Field4TextBox.Text = Field4TextBox != null ? (Field4TextBox.Text = user.AduField4) : Field4TextBox.Text;
                        Field5TextBox.Text = Field5TextBox != null ? (Field5TextBox.Text = user.AduField5) : Field5TextBox.Text;
                        Field6TextBox.Text = Field6TextBox != null ? (Field6TextBox.Text = user.AduField6) : Field6TextBox.Text;
                        Field7TextBox.Text = Field7TextBox != null ? (Field7TextBox.Text = user.AduField7) : Field7TextBox.Text;
                        Field8TextBox.Text = Field8TextBox != null ? (Field8TextBox.Text = user.AduField8) : Field8TextBox.Text;
                        Field9TextBox.Text = Field9TextBox != null ? (Field9TextBox.Text = user.AduField9) : Field9TextBox.Text;
                        Field10TextBox.Text = Field10TextBox != null ? (Field10TextBox.Text = user.AduField10) : Field10TextBox.Text;
                    }
                }
            }
            catch (Exception)
            {
                // One generic message covers every failure while filling the form. Fields set
                // before the failure keep their values.
                MessageBox.ShowGlobal("Resource", "UnknowError");
            }
        }
    }
}
