namespace Renlaza.GALVARA.Web.Console.Pages
{
	#region using directives

	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Renlaza.GALVARA.Web.Console.App_Code;
	using Resources;

	using Telerik.WebControls;

	using Renlaza.GALVARA.Common.Objects;

	using Renlaza.Common;
	using Renlaza.Common.Entities;
	using Renlaza.Common.Queries;

	#endregion

	/// <summary>
	/// Page to search users in the application.
	/// </summary>
	public partial class SearchClient : System.Web.UI.Page
	{
		#region Properties

		/// <summary>
		/// Filtro que se aplica a la busqueda.
		/// </summary>
		private string filter
		{
			get { return (string)ViewState["filter"]; }
			set { ViewState["filter"] = value; }
		}

		/// <summary>
		/// grilla de resultados.
		/// </summary>
		private List<User> dataSource
		{
			get { return (List<User>)ViewState["dataSource"]; }
			set { ViewState["dataSource"] = value; }

		}

		/// <summary>
		/// Lista de condiciones de busqueda
		/// </summary>
		private List<SearchCondition> dataSourceCond
		{
			get { return (List<SearchCondition>)ViewState["conditionsDs"]; }
			set { ViewState["conditionsDs"] = value; }

		}

		#endregion

		#region Events and actions

		/// <summary>
		/// Carga lo controles de la pagina
		/// </summary>
		/// <param name="sender">Objeto origen del evento</param>
		/// <param name="e">Parámetros del evento</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{

				if (Request.Params["filter"] != null)
				{
					this.filter = Request.Params["filter"];
					this.filter = this.filter.Replace(":", "=");
				}
				else
				{
					this.filter = "";
				}

				this.dataSourceCond = new List<SearchCondition>();

				this.FillCtrls();
				lblResultsTitle.Visible = false;
			}
		}

		/// <summary>
		/// Carga todos los controles que se encuentran en la interfaz de usuario (filtros de busqueda)
		/// </summary>
		private void FillCtrls()
		{
			try
			{
				cmbCatalog.Visible = false;
				Renlaza.GALVARA.Business.Facade.User _userFacade = new Renlaza.GALVARA.Business.Facade.User();
				TableMapping _tableMapping = _userFacade.GetSearchMapping(System.Globalization.CultureInfo.CurrentUICulture.ToString());

				ListItem item;
				foreach (FieldMapping f in _tableMapping.Fields)
				{
					item = new ListItem(f.PropertyName, f.FieldName);
					cmboCriteria1.Items.Add(item);
				}

				if (cmboCriteria1.Items.Count > 0)
				{
					cmboCriteria1.Enabled = true;
					cmboCriteria1.ClearSelection();
					this.cmboCriteria1.Items[0].Selected = true;
				}
				else
				{
					cmboCriteria1.Enabled = false;
				}

				ListItem itemHave = new ListItem((String)HttpContext.GetGlobalResourceObject("Resource", "Have"), "LIKE");
				ListItem itemEqual = new ListItem("=", "=");
				cmboOperator.Items.Add(itemHave);
				cmboOperator.Items.Add(itemEqual);
				cmboOperator.ClearSelection();
				this.cmboOperator.Items[0].Selected = true;
				fillCmbParametros();
			}
			catch (Exception ex)
			{
				Renlaza.GALVARA.Web.Console.App_Code.MessageBox.ShowGlobal("ErrorSearcher");
				this.msg(2);
			}
		}

		private void fillCmbParametros()
		{
			string _SourceTable = "";

			switch (this.cmboCriteria1.SelectedValue)
			{
				case "COUNTRYID":
					_SourceTable = "COUNTRY";
					break;
				case "CITYID":
					_SourceTable = "CITY";
					break; 
       case "CODDEPTO":
					_SourceTable = "DEPARTMENT";
					break;
        case "CHA_ID":
					_SourceTable = "CHARGES";
					break;
				case "SITEID":
					_SourceTable = "SITE";
					break;
				case "BUILDINGID":
					_SourceTable = "BUILDING";
					break;
				case "FLOORID":
					_SourceTable = "FLOOR";
					break;
				case "NUMBERDEPID":
					_SourceTable = "NUMBERDEP";
					break;
				case "IDENTITY_TYPE":
					_SourceTable = "IDENTIFICATIONTYPE";
					break;
			}

			if (_SourceTable != "")
			{
				cmbCatalog.Visible = true;
				cmbCatalog.Items.Clear();
				ListItem item;

				List<CatalogInfo> _catalog;
				Renlaza.GALVARA.Business.Facade.Catalogs _catalogFacade = new Renlaza.GALVARA.Business.Facade.Catalogs();
				_catalog = _catalogFacade.List(_SourceTable);

				for(int i=0; i<_catalog.Count; i++ )
				{
					item = new ListItem(_catalog[i].Additional, _catalog[i].Value);
					cmbCatalog.Items.Add(item);
					
				}
				this.cmbCatalog.ClearSelection();
				if (this.cmbCatalog.Items.Count > 0)
					this.cmbCatalog.Items[0].Selected = true;
				this.txtCriteria.Visible = false;
				cmboOperator.ClearSelection();
				cmboOperator.Items.FindByValue("=").Selected = true;
				cmboOperator.Enabled = false;
			}
			else
			{
				cmbCatalog.Visible = false;
				this.txtCriteria.Visible = true;
				cmboOperator.Enabled = true;
			}
		}

		/// <summary>
		/// Realiza el enlace de datos con la grilla de resultados de la busqueda.
		/// </summary>
		/// <param name="source">Objeto origen del evento.</param>
		/// <param name="e">Argumento del evento.</param>
		protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			if (this.dataSource != null)
			{
				this.grdResult.DataSource = this.dataSource;
			}
		}

		/// <summary>
		/// Realiza el enlace de datos con la grilla de criterios de busqueda
		/// </summary>
		/// <param name="source">Objeto origen del evento.</param>
		/// <param name="e">Argumento del evento.</param>
		protected void grdCondition_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			if (this.dataSourceCond != null)
			{
				this.grdCondition.DataSource = this.dataSourceCond;
			}
		}

		/// <summary>
		/// Retorna un codigo notificando el objetivo 
		/// que se desea lograr con la ventana de busqueda.
		/// </summary>
		/// <param name="cod">Código de retorno.</param>
		private void msg(int cod)
		{
			StringBuilder strB = new StringBuilder();

			switch (cod)
			{
				case 1: //Cuando se ha seleccionado un registro
					strB.Append("<script Type=\"text/javascript\">CloseAndRebind()</script>");
					ClientScript.RegisterStartupScript(typeof(string), "CloseAndRebind", strB.ToString());
					break;
				case 2: //Cuando se cierra sin seleccionar un registro.    

					strB.Append("<script>CloseOnReload()</script>");
					ClientScript.RegisterStartupScript(typeof(string), "CloseOnReload", strB.ToString());
					break;
			}
		}

		/// <summary>
		/// Permite llenar el combobox dependiendo del criterio de búsqueda seleccionado
		/// </summary>
		/// <param name="sender">Objeto origen del evento</param>
		/// <param name="e">Parámetros del evento</param>
		protected void cmboCriteria1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fillCmbParametros();
		}

		/// <summary>
		/// Realiza una (opción) acción sobre la busqueda (agregar, eliminar, buscar, ver usuario)
		/// </summary>
		/// <param name="sender">Objeto origen del evento.</param>
		/// <param name="e">Argumento del evento.</param>
		protected void RadToolbar1_OnClick(object sender, RadToolbarClickEventArgs e)
		{
			if (e.Button.CommandName == "Add")
			{
				this.Add();
			}
			else if (e.Button.CommandName == "Delete")
			{
				this.Delete();
			}
			else if (e.Button.CommandName == "Search")
			{
				this.Search();
			}
			else if (e.Button.CommandName == "Select")
			{
				this.Select();
			}
			else if (e.Button.CommandName == "View")
			{
				this.View();
			}
			else if (e.Button.CommandName == "Close")
			{
				this.msg(2);
			}
		}

		/// <summary>
		/// Permitr agregar un criterio de busqueda
		/// </summary>
		private void Add()
		{
			//Valores posibles para la búsqueda
			string _classOperator = cmboOperator.SelectedValue;
			string _fieldName;
			string _fieldValue;
			string _valueText;
			string _operatetText = cmboOperator.SelectedItem.Text;
			_fieldName = cmboCriteria1.SelectedValue;
			string _fieldText = cmboCriteria1.SelectedItem.Text;

			if (cmbCatalog.Visible == false)
			{
				if (cmboOperator.SelectedValue == "=")
				{
					_fieldValue = "'" + txtCriteria.Text.Trim() + "'";
					_valueText = txtCriteria.Text.Trim();
				}
				else
				{
					_fieldValue = txtCriteria.Text.Trim();
					_valueText = txtCriteria.Text.Trim();
				}
			}
			else
			{
				_fieldValue = cmbCatalog.SelectedValue;
				_valueText = cmbCatalog.SelectedItem.Text;
			}
			
			SearchCondition _condition = new SearchCondition(_classOperator, _fieldName, _valueText, _operatetText, _fieldText, _fieldValue);
			this.txtCriteria.Text = string.Empty;
			this.dataSourceCond.Add(_condition);
			this.grdCondition.Rebind();
		}

		/// <summary>
		/// Permite seleccionar un usuario de la grilla de resultados
		/// </summary>
		private void Select () 
		{
			try
			{
				Session["cliente"] = null;
				User _user;
				Renlaza.GALVARA.Business.Facade.User _userFacade = new Renlaza.GALVARA.Business.Facade.User();
				List<User> _listUsers = new List<User>();

				if (this.grdResult.SelectedItems.Count > 0)
				{
					string _userCode;
					int _usuario;

					_userCode = this.grdResult.SelectedItems[0].OwnerTableView.DataKeyValues[this.grdResult.SelectedItems[0].ItemIndex]["CodeUser"].ToString();
					_usuario = Convert.ToInt32(_userCode);
					_user = _userFacade.GetObject(_usuario);
					_listUsers.Add(_user);
					Session["cliente"] = _listUsers;
					this.msg(1);
				}
				else
					Renlaza.GALVARA.Web.Console.App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "SelectSearchCriteria"));
			}
			catch (Exception ex)
			{
				Renlaza.GALVARA.Web.Console.App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherObject"));
				this.msg(2);
			}
		}

		/// <summary>
		/// Busca los usuarios que cumplen los criterios de busqueda que el usuario ha seleccionado
		/// </summary>
		private void Search()
		{
			try
			{

				//Valores posibles para la búsqueda
				string _classOperator, _fieldName, _fieldText, _operatorText;
				string _fieldValue = "";
				_classOperator = cmboOperator.SelectedValue;
				_operatorText = cmboOperator.SelectedItem.Text;
				_fieldName = cmboCriteria1.SelectedValue;
				_fieldText = cmboCriteria1.SelectedItem.Text;
				string _valueText;
				if (cmbCatalog.Visible == false)
				{
					if (cmboOperator.SelectedValue == "=")
					{
						_fieldValue = txtCriteria.Text.Trim() == "" ? "" : "'" + txtCriteria.Text.Trim() + "'";
						_valueText = txtCriteria.Text.Trim();
					}
					else
					{
						_fieldValue = txtCriteria.Text.Trim();
						_valueText = txtCriteria.Text.Trim();
					}
				}
				else
				{
					_fieldValue = cmbCatalog.SelectedValue;
					_valueText = cmbCatalog.SelectedItem.Text;
				}
				
				if (_fieldValue != "" && !dataSourceCond.Exists(c => c.FieldName == _fieldName && c.Operator == _classOperator && c.Value == _fieldValue))
				{
					SearchCondition _condition = new SearchCondition(_classOperator, _fieldName, _valueText, _operatorText, _fieldText, _fieldValue);
					this.dataSourceCond.Add(_condition);
				}

				this.lblResultsTitle.Visible = true;
				List<SearchCondition> _conditionsList;
				if (this.filter != "") {
					_conditionsList = SearchCondition.AddConditions(SearchCondition.CreateSearchConditions(this.filter), this.dataSourceCond);
				} else {
					_conditionsList = this.dataSourceCond;
				}

				Renlaza.GALVARA.Business.Facade.User _userFacade = new Renlaza.GALVARA.Business.Facade.User();
				this.dataSource = _userFacade.ListSearch(_conditionsList);

				this.grdResult.Rebind();

				if (this.dataSource.Count > 0)
					this.lblResultsTitle.Text = "";
				else
					this.lblResultsTitle.Text = (string)HttpContext.GetGlobalResourceObject("Resource", "SelectSearchCriteriaNoResult");
				this.grdCondition.Rebind();
			}
			catch (Exception ex)
			{
				Renlaza.GALVARA.Web.Console.App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "ErrorSearcherType"));
			}
		}
		
		/// <summary>
		/// Permite eliminar un criterio de busqueda que haya sido seleccionado
		/// </summary>
		private void Delete()
		{
			int _itemIndex;
			if (this.grdCondition.SelectedItems.Count > 0)
			{
				for (int i = this.grdCondition.SelectedItems.Count - 1; i >= 0; i--)
				{
					_itemIndex = this.grdCondition.SelectedItems[i].ItemIndex;
					this.dataSourceCond.RemoveAt(_itemIndex);
				}
				this.grdCondition.Rebind();
			}
			else
				Renlaza.GALVARA.Web.Console.App_Code.MessageBox.Show((string)HttpContext.GetGlobalResourceObject("Resource", "DeleteSelectCriteria"));
		}

		/// <summary>
		/// Permite mostrar un formulario con la información del usuario seleccionad
		/// </summary>
		private void View()
		{
			StringBuilder strB = new StringBuilder();
			if (this.grdResult.SelectedItems.Count > 0)
			{
				strB.Append("<script>ShowEditForm(" + int.Parse(this.grdResult.SelectedItems[0].OwnerTableView.DataKeyValues[this.grdResult.SelectedItems[0].ItemIndex]["CodeUser"].ToString()) + ")</script>");
				ClientScript.RegisterStartupScript(typeof(string), "ShowEditForm", strB.ToString());
			}
		}
		#endregion
	}
}
