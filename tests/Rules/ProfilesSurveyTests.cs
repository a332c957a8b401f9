using System;
using System.Collections.Generic;
using System.Linq;
using Renlaza.GALVARA.Business.Facade;
using Renlaza.GALVARA.Common.Entities;
using Renlaza.GALVARA.Data.Access;
using Xunit;

namespace Tests.Rules
{
    /// <summary>
    /// Surveys, value lists and statuses through the facade (texts prefixed "profiles-").
    /// </summary>
    public class ProfilesSurveyTests : IDisposable
    {
        private readonly Database db = new Database();
        private readonly Survey survey = new Survey();

        public ProfilesSurveyTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            db.Execute("delete from survey; delete from informationlookadditionaldata where value like 'profiles-%'; "
                + "delete from stationstatus where id in (select id from catalog where name = 'DETAILSSTATUS' and additional like 'profiles-%'); "
                + "delete from catalog where name in ('DETAILSSTATUS', 'STATUS_USER') and additional like 'profiles-%'");
        }

        /// <summary>
        /// A survey generated as the wizard does (the included fields of each table) reads back by table,
        /// and the wizard's lists then show it.
        /// </summary>
        [Fact]
        public void GeneratedSurveyReadsBackByTable()
        {
            survey.DeleteSurvey();
            Assert.All(survey.ListUsersConfig(), f => Assert.Equal(1, f.IsNull));
            int id = survey.InsertSurvey(new InfoSurvey { Url = "http://127.0.0.1/SurveyUser.aspx", Title = "profiles-title" });
            Generate(survey, id, 0, survey.ListUsersConfig(), "UName", "UName", "CodDepto", "User_birthdate");
            Generate(survey, id, 1, survey.ListStationProfileConfig(), "UName", "CountryId");
            Generate(survey, id, 2, survey.ListAdditionalConfig(), "UName", "FIELD3", "FIELD56");

            Assert.Equal("profiles-title", survey.ListSurvey().Single().Title);
            Assert.Equal(new[] { "UName|1|0|100|", "CodDepto|0|1|10|DEPARTAMENTOS", "User_birthdate|0|0|10|" }, Details(0));
            Assert.Equal(new[] { "CountryId|0|1|10|COUNTRY" }, Details(1));
            Assert.Equal(new[] { "FIELD3|0|0|50|", "FIELD56|0|0|10|" }, Details(2));
            Assert.Equal("Name*", survey.ListSurveyDetailByTableName(0)[0].FieldAlias);
            InfoSurveyDetailConfig name = survey.ListUsersConfig().First();
            Assert.Equal(new object[] { 0, true, true, "Name*", id }, new object[] { name.IsNull, name.Include, name.Obligatory, name.Label, name.SurveyId });
            Assert.False(survey.ListUsersConfig().Single(f => f.DataInternal == "Address1").Include);

            Assert.True(survey.DeleteSurvey());
            Assert.Empty(survey.ListSurveyDetail());
        }

        /// <summary>
        /// The included fields of a table as the wizard sends them; the obligatory one is relabelled with a star.
        /// </summary>
        private static void Generate(Survey survey, int id, int type, List<InfoSurveyDetailConfig> fields, string obligatory, params string[] included)
        {
            foreach (InfoSurveyDetailConfig field in fields)
            {
                field.SurveyId = id;
                field.Include = included.Contains(field.DataInternal);
                field.Obligatory = field.DataInternal == obligatory;
                field.Label += field.Obligatory ? "*" : "";
            }
            Assert.True(survey.InsertSurveyDetail(fields, type));
        }

        private IEnumerable<string> Details(int type)
        {
            return survey.ListSurveyDetailByTableName(type).Select(d => string.Join("|", d.FieldName, d.IsNull, d.IsLookUp, d.Length, d.TableLookUp));
        }

        /// <summary>
        /// An additional field's value list: a value added once, found by the field's name, changed and deleted.
        /// </summary>
        [Fact]
        public void ValueListsHoldEachValueOnce()
        {
            InfoLookAdditionalData field = survey.ListLookAdditionalData().Single(l => l.Name == "FIELD3");
            InfoInformationLookAdditionalData value = new InfoInformationLookAdditionalData { IdLookUp = field.Id, Values = "profiles-red" };
            value.Id = survey.InsertInformationLookUp(value);
            Assert.ThrowsAny<Exception>(() => survey.InsertInformationLookUp(value));
            value.Values = "profiles-blue";
            Assert.True(survey.UpdateInformationLookUp(value));
            Assert.Equal("profiles-blue", survey.ListInformationLookByName("FIELD3").Single().Values);
            Assert.True(survey.DeleteInformationLookUp(new InfoInformationLookAdditionalData { Id = value.Id }));
            Assert.Empty(survey.ListInformationLookAdditionalData(field.Id));
        }

        /// <summary>
        /// Statuses are catalog rows (value = id); a station status keeps its colours.
        /// </summary>
        [Fact]
        public void StatusesKeepTheirColours()
        {
            InfoStationStatus status = new InfoStationStatus { Description = "profiles-broken", ColorRegistro = 0x0000FF, ColorFuente = 0xFFFFFF, ColorRegistroRgb = "255.0.0", ColorFuenteRgb = "255.255.255" };
            status.Id = survey.InsertStationStatus(status);
            Assert.Equal(status.Id.ToString(), db.Scalar("select value from catalog where name = 'DETAILSSTATUS' and id = @p0", status.Id));
            status.ColorFuente = 0;
            status.ColorFuenteRgb = "0.0.0";
            Assert.True(survey.UpdateStationStatus(status));
            InfoStationStatus read = survey.ListStationStatus().Single(s => s.Id == status.Id);
            Assert.Equal(new object[] { "profiles-broken", 0x0000FF, 0, "255.0.0", "0.0.0" },
                new object[] { read.Description, read.ColorRegistro, read.ColorFuente, read.ColorRegistroRgb, read.ColorFuenteRgb });
            Assert.True(survey.DeleteStationStatus(status));
            Assert.DoesNotContain(survey.ListStationStatus(), s => s.Id == status.Id);

            InfoUserStatus user = new InfoUserStatus { Name = "profiles-leave", Description = "On leave" };
            user.Id = survey.InsertUserStatus(user);
            user.Description = "Away";
            Assert.True(survey.UpdateUserStatus(user));
            Assert.Equal("Away", survey.ListUserStatus().Single(s => s.Id == user.Id).Description);
            Assert.True(survey.DeleteUserStatus(user));
        }
    }
}
