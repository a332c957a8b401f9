using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Survey module (ISurvey) over the database. One survey at a time; its fields by table
    /// (0 users, 1 station profile, 2 additional data). User and station statuses are the catalog's
    /// STATUS_USER and DETAILSSTATUS rows (value = id), a station status's colours in stationstatus.
    /// </summary>
    public class Survey : Module, ISurvey
    {
        #region SQL
        /// <summary>
        /// The survey's fields; IsNull 1 is a field that must be filled in. Numbers (length 0) take up
        /// to 10 digits, as UpdateDefaults allows.
        /// </summary>
        private const string Details = "select d.fieldname, d.label as fieldalias, d.description, case when d.obligatory then 1 else 0 end as \"isnull\", "
            + "case when d.lookup then 1 else 0 end as islookup, case f.length when 0 then 10 else f.length end as length, f.tablelookup "
            + "from surveydetail d join surveyfield f on f.typetable = d.typetable and f.name = d.fieldname ";

        /// <summary>
        /// Every field of a table with its setting in the survey (defaults when not in it); IsNull 1
        /// on every row when the survey has no field of the table.
        /// </summary>
        private const string Config = "select coalesce(d.surveyid, 0) as surveyid, d.fieldname is not null as include, coalesce(d.lookup, f.lookup) as lookup, "
            + "coalesce(d.visible, true) as visible, coalesce(d.obligatory, false) as obligatory, coalesce(d.edit, true) as edit, f.name as datainternal, "
            + "f.datatype, f.length, coalesce(d.label, f.label) as label, coalesce(d.description, f.description) as description, "
            + "case when exists (select 1 from surveydetail where typetable = @p0) then 0 else 1 end as \"isnull\" from surveyfield f "
            + "left join surveydetail d on d.typetable = f.typetable and d.fieldname = f.name where f.typetable = @p0 order by f.position";

        private const string LookUpValues = "select v.id, v.idlookup, v.value as \"values\" from informationlookadditionaldata v ";
        #endregion

        private readonly Catalogs catalogs;

        public Survey(Database db) : base(db)
        {
            catalogs = new Catalogs(db);
        }

        #region ISurvey
        public List<InfoSurvey> ListSurvey()
        {
            return db.List<InfoSurvey>("select id, url, title, image, welcome, farewell from survey order by id");
        }

        public List<InfoSurvey> ListSurveyUrl()
        {
            return db.List<InfoSurvey>("select id, url from survey order by id");
        }

        public List<InfoSurveyDetail> ListSurveyDetail()
        {
            return db.List<InfoSurveyDetail>(Details + "order by d.typetable, f.position");
        }

        public List<InfoSurveyDetail> ListSurveyDetailByTableName(int typeTable)
        {
            return db.List<InfoSurveyDetail>(Details + "where d.typetable = @p0 order by f.position", typeTable);
        }

        public List<InfoLookAdditionalData> ListLookAdditionalData()
        {
            return db.List<InfoLookAdditionalData>("select id, name from lookadditionaldata order by id");
        }

        public List<InfoInformationLookAdditionalData> ListInformationLookAdditionalData(int idLookUp)
        {
            return db.List<InfoInformationLookAdditionalData>(LookUpValues + "where v.idlookup = @p0 order by v.value", idLookUp);
        }

        /// <summary>
        /// The value list of a field by its name ("FIELDn").
        /// </summary>
        public List<InfoInformationLookAdditionalData> ListInformationLookByName(string fieldName)
        {
            return db.List<InfoInformationLookAdditionalData>(LookUpValues + "join lookadditionaldata l on l.id = v.idlookup where l.name = upper(@p0) order by v.value", fieldName);
        }

        public List<InfoUserStatus> ListUserStatus()
        {
            return db.List<InfoUserStatus>("select id, additional as name, description from catalog where name = 'STATUS_USER' order by id");
        }

        public List<InfoStationStatus> ListStationStatus()
        {
            return db.List<InfoStationStatus>("select c.id, c.additional as description, s.colorregistro, s.colorfuente, s.colorregistrorgb, s.colorfuentergb "
                + "from catalog c left join stationstatus s on s.id = c.id where c.name = 'DETAILSSTATUS' order by c.id");
        }

        /// <summary>
        /// Deletes the survey and its fields.
        /// </summary>
        public bool DeleteSurvey()
        {
            return db.Execute("delete from survey") > 0;
        }

        public int InsertSurvey(InfoSurvey infoSurvey)
        {
            return (int)db.Scalar("insert into survey (url, title, image, welcome, farewell) values (@p0, @p1, @p2, @p3, @p4) returning id",
                infoSurvey.Url, infoSurvey.Title, infoSurvey.Image, infoSurvey.Welcome, infoSurvey.Farewell);
        }

        /// <summary>
        /// Replaces the survey's fields of a table by the included ones of the list.
        /// </summary>
        public bool InsertSurveyDetail(List<InfoSurveyDetailConfig> listInfoSurveyDetailConfig, int type)
        {
            db.Execute("delete from surveydetail where typetable = @p0", type);
            foreach (InfoSurveyDetailConfig field in listInfoSurveyDetailConfig.FindAll(f => f.Include))
            {
                db.Execute("insert into surveydetail (surveyid, typetable, fieldname, label, description, lookup, visible, obligatory, edit) "
                    + "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", field.SurveyId, type, field.DataInternal, field.Label,
                    field.Description, field.LookUp, field.Visible, field.Obligatory, field.Edit);
            }
            return true;
        }

        /// <summary>
        /// Adds a value to a field's list: its id. A value the list holds already throws.
        /// </summary>
        public int InsertInformationLookUp(InfoInformationLookAdditionalData item)
        {
            return (int)db.Scalar("insert into informationlookadditionaldata (idlookup, value) values (@p0, @p1) returning id", item.IdLookUp, item.Values);
        }

        public int InsertUserStatus(InfoUserStatus item)
        {
            return catalogs.Add("STATUS_USER", new CatalogInfo { Additional = item.Name, Description = item.Description });
        }

        public int InsertStationStatus(InfoStationStatus item)
        {
            item.Id = catalogs.Add("DETAILSSTATUS", new CatalogInfo { Additional = item.Description });
            SaveColors(item);
            return item.Id;
        }

        public bool UpdateInformationLookUp(InfoInformationLookAdditionalData item)
        {
            return db.Execute("update informationlookadditionaldata set value = @p1 where id = @p0", item.Id, item.Values) > 0;
        }

        public bool UpdateUserStatus(InfoUserStatus item)
        {
            return db.Execute("update catalog set additional = @p1, description = @p2 where name = 'STATUS_USER' and id = @p0", item.Id, item.Name, item.Description) > 0;
        }

        public bool UpdateStationStatus(InfoStationStatus item)
        {
            bool updated = db.Execute("update catalog set additional = @p1 where name = 'DETAILSSTATUS' and id = @p0", item.Id, item.Description) > 0;
            if (updated)
            {
                SaveColors(item);
            }
            return updated;
        }

        public bool DeleteInformationLookUp(InfoInformationLookAdditionalData item)
        {
            return db.Execute("delete from informationlookadditionaldata where id = @p0", item.Id) > 0;
        }

        public bool DeleteUserStatus(InfoUserStatus item)
        {
            return db.Execute("delete from catalog where name = 'STATUS_USER' and id = @p0", item.Id) > 0;
        }

        public bool DeleteStationStatus(InfoStationStatus item)
        {
            return db.Execute("delete from stationstatus where id = @p0; delete from catalog where name = 'DETAILSSTATUS' and id = @p0", item.Id) > 0;
        }

        public List<InfoSurveyDetailConfig> ListStationProfileConfig()
        {
            return db.List<InfoSurveyDetailConfig>(Config, 1);
        }

        public List<InfoSurveyDetailConfig> ListUsersConfig()
        {
            return db.List<InfoSurveyDetailConfig>(Config, 0);
        }

        public List<InfoSurveyDetailConfig> ListAdditionalConfig()
        {
            return db.List<InfoSurveyDetailConfig>(Config, 2);
        }
        #endregion

        private void SaveColors(InfoStationStatus item)
        {
            db.Execute("insert into stationstatus values (@p0, @p1, @p2, @p3, @p4) on conflict (id) do update set colorregistro = @p1, "
                + "colorfuente = @p2, colorregistrorgb = @p3, colorfuentergb = @p4", item.Id, item.ColorRegistro, item.ColorFuente,
                item.ColorRegistroRgb, item.ColorFuenteRgb);
        }
    }
}
