using System;
using System.Reflection;
using Telerik.WebControls;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Enumerators;

namespace Renlaza.GALVARA.Web.Console.Controls
{
    /// <summary>
    /// Section: the additional data of the chosen station or group, a column for each field that has a name.
    /// </summary>
    public class DataAdditional : SectionGrid
    {
        protected RadGrid grdDataAdditional;

        public DataAdditional() : base(ReportName.DataAdditional, (ListDataPc d, int f, int l, string c, string s, int t, out int n, int u) => d.ListAdditionalData(f, l, c, s, "pcid", t, out n, u)) { }

        protected override RadGrid Grid { get { return grdDataAdditional; } }

        protected override void OnInit(EventArgs e)
        {
            InfoAdditionalData names = new StationProfile().ListAdditionalDataField();
            foreach (PropertyInfo field in typeof(InfoAdditionalData).GetProperties())
            {
                string name = field.Name.StartsWith("Field") ? (string)field.GetValue(names, null) : null;
                if (!string.IsNullOrEmpty(name))
                {
                    Grid.Columns.Add(new GridBoundColumn { DataField = field.Name, UniqueName = field.Name, HeaderText = name });
                }
            }
            base.OnInit(e);
        }
    }
}
