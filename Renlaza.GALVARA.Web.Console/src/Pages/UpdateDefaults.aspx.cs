/*
 * Maintains the allowed values of the additional-data lookup fields. grdFields lists the fields
 * from Survey.ListLookAdditionalData. An AJAX request with argument "refreshList" sets the value
 * length limit from the selected field's number, stores that field's Id in the hidden txtId and
 * loads its values into lstFields. Apply, New and delete all read txtId, so a field must be chosen
 * first. Apply inserts the typed value when no list item is selected and updates the selected item
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;

namespace Renlaza.GALVARA.Web.Console.Pages
{
    /// <summary>
    /// This class provides range control with default values names.
    /// </summary>
    public partial class UpdateDefaults : Page
    {
        /// <summary>
        /// These are working objects for the current request only: each handler creates a new
        /// Survey, and none of these fields are kept between postbacks.
        /// </summary>
        private Survey survey;
        private InfoInformationLookAdditionalData infoInformationLookAdditionalData;
        private List<InfoLookAdditionalData> listLookAdditionalData;
        private List<InfoInformationLookAdditionalData> listInformationLookAdditionalData;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Resets the inputs on the first request only, so txtId starts empty and New asks for
            // a field to be chosen.
            if (IsPostBack == false)
                cleanText();
        }

        protected void grdFields_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // The field list is reloaded from Survey each time the grid asks for data.
            survey = new Survey();
            listLookAdditionalData = survey.ListLookAdditionalData();

            grdFields.DataSource = listLookAdditionalData;
        }

        protected void rbtToolOne_OnClick(object sender, RadToolbarClickEventArgs e)
        {
            string fieldId = "";

            switch (e.Button.CommandName)
            {
                case "cmdApply":
                    // The checks run in order, and each one stops the command with a client alert.
                    // A value must be typed, a grid row must be selected, and for numeric fields
                    // the value must parse as an integer.
                    if (txtValue.Text.Trim() == "")
                    {
                        ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.ShouldTypingValue + "', 330, 210, 'Renlaza Survey Wizard');");
                        break;
                    }

                    if (grdFields.SelectedValue == null)
                    {
                        ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.YouMustSelectGrid + "', 330, 210, 'Renlaza Survey Wizard');");
                        break;
                    }

                    // The field number is the row's Name with "FIELD" removed. "Field57" gives 57,
                    // which is at least 55, so the value must be an integer such as 12 and not
                    // 1.5.
                    fieldId = grdFields.MasterTableView.Items[int.Parse(grdFields.SelectedIndexes[0])]["Name"].Text.ToUpper().Replace("FIELD", "");

                    if (fieldId != "" && (int.Parse(fieldId) >= 55))
                    {
                        try
                        {
                            int.Parse(txtValue.Text);
                        }
                        catch
                        {
                            ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.ValidateNotNumerical.Replace("[0]", Resources.Resource.Value) + "', 330, 210, 'Renlaza Survey Wizard');");
                            txtValue.Text = "";
                            break;
                        }
                    }

                    // IdLookUp comes from txtId, set by the refreshList request, and Values
                    // carries the typed text.
                    survey = new Survey();
                    infoInformationLookAdditionalData = new InfoInformationLookAdditionalData();
                    infoInformationLookAdditionalData.IdLookUp = int.Parse(txtId.Value);
                    infoInformationLookAdditionalData.Values = txtValue.Text;

                    // With no list item selected the value is inserted as new; otherwise the
                    // selected item's Id makes it an update of that item.
                    if (lstFields.SelectedValue == "")
                    {
                        try
                        {
                            survey.InsertInformationLookUp(infoInformationLookAdditionalData);
                        }
                        catch
                        {
                            // On failure the alert reports an existing value when lstFields
                            // already holds an item with the same text, and an unknown error
                            // otherwise.
                            ajxManager.ResponseScripts.Add("radalert('<br /><br />" + (lstFields.Items.FindByText(txtValue.Text) != null ? Resources.Resource.ExistingValue : (string)GetGlobalResourceObject("Resource", "UnknownError")) + "', 330, 210, 'Renlaza Survey Wizard');");
                            break;
                        }
                    }
                    else
                    {
                        infoInformationLookAdditionalData.Id = int.Parse(lstFields.SelectedValue);
                        try
                        {
                            survey.UpdateInformationLookUp(infoInformationLookAdditionalData);
                        }
                        catch
                        {
                            ajxManager.ResponseScripts.Add("radalert('<br /><br />" + (lstFields.Items.FindByText(txtValue.Text) != null ? Resources.Resource.ExistingValue : (string)GetGlobalResourceObject("Resource", "UnknownError")) + "', 330, 210, 'Renlaza Survey Wizard');");
                            break;
                        }
                    }

                    // After a successful save the list is reloaded and the inputs cleared, so the
                    // next Apply inserts unless an item is selected again.
                    LoadList();
                    txtValue.Text = "";
                    lstFields.ClearSelection();
                    break;
                case "cmdNew":
                    {
                        // New needs a field chosen first; it only clears the inputs so the next
                        // Apply inserts.
                        if (txtId.Value == "")
                        {
                            ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.ShoulChooseField + "', 330, 210, 'Renlaza Survey Wizard');");
                            break;
                        }

                        txtValue.Text = "";
                        lstFields.ClearSelection();

                        break;
                    }
            }
        }

        private void cleanText()
        {
            txtId.Value = "";
            txtValue.Text = "";
            lstFields.SelectedValue = null;
        }

        protected void ajxManager_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            string fieldId = "";
            txtValue.Text = "";
            survey = new Survey();

            if (e.Argument == "refreshList")
            {
                // The field number sets the length limit. Below 21 gives 50 characters, 21 to 54
                // gives 80, and 55 and up gives 10; for example, "Field30" gets 80. An empty
                // number sets 0, which TextBox treats as no limit.
                fieldId = grdFields.MasterTableView.Items[int.Parse(grdFields.SelectedIndexes[0])]["Name"].Text.ToUpper().Replace("FIELD", "");
                
                if (fieldId == "")
                {
                    txtValue.MaxLength = 0;
                }
                else if (int.Parse(fieldId) < 21)
                {
                    txtValue.MaxLength = 50;
                }
                else if (int.Parse(fieldId) >= 21 && int.Parse(fieldId) < 55)
                {
                    txtValue.MaxLength = 80;
                }
                else if (int.Parse(fieldId) >= 55)
                {
                    txtValue.MaxLength = 10;
                }

                // Stores the selected row's Id data key in the hidden field, which Apply, New,
                // delete and LoadList read.
                txtId.Value = ((System.Collections.Hashtable)grdFields.MasterTableView.DataKeyValues[int.Parse(grdFields.SelectedIndexes[0])])["Id"].ToString();
                LoadList();
            }
            else if (e.Argument == "delete")
            {
                // Delete needs a selected list item; ListBox.Text is the selected value, which is
                // empty when nothing is selected.
                if (lstFields.Text == "")
                {
                    ajxManager.ResponseScripts.Add("radalert('<br /><br />" + Resources.Resource.ChooseDeleteRecord + "', 330, 210, 'Renlaza Survey Wizard');");
                    return;
                }

                infoInformationLookAdditionalData = new InfoInformationLookAdditionalData();
                infoInformationLookAdditionalData.Id = int.Parse(lstFields.SelectedValue);
                infoInformationLookAdditionalData.IdLookUp = int.Parse(txtId.Value);
                // txtValue was cleared at the top of this handler, so Values is always empty here.
                // The record is identified by Id and IdLookUp.
                infoInformationLookAdditionalData.Values = txtValue.Text;

                survey.DeleteInformationLookUp(infoInformationLookAdditionalData);
                LoadList();
            }
        }

        protected void lstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen item's text into the box, so the next Apply updates that item.
            txtValue.Text = lstFields.SelectedItem.Text;
        }

        private void LoadList()
        {
            survey = new Survey();
            // Loads the values of the field whose Id is in txtId. Each item's value is its Id and
            // its text is Values.
            listInformationLookAdditionalData = survey.ListInformationLookAdditionalData(int.Parse(txtId.Value));

            // With no values the source is an empty string, which enumerates no items, so DataBind
            // empties the list.
            if (listInformationLookAdditionalData.Count > 0)
            {
                lstFields.DataValueField = "Id";
                lstFields.DataTextField = "Values";
                lstFields.DataSource = listInformationLookAdditionalData;
            }
            else
                lstFields.DataSource = "";

            lstFields.DataBind();
        }
    }
}
