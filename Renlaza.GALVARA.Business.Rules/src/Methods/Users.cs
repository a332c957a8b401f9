using System;
using System.Collections.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using Renlaza.GALVARA.Data.Access;

namespace Renlaza.GALVARA.Business.Rules.Methods
{
    /// <summary>
    /// Rules of the Users module (IUser) over the database.
    /// </summary>
    public class Users : Module, IUser
    {
        public Users(Database db) : base(db)
        {
        }

        #region IUser
        /// <summary>
        /// The users that meet the conditions (SearchCondition.GetFilterQueryList's fragment).
        /// </summary>
        public List<User> ListSearch(List<SearchCondition> lstItem)
        {
            return db.List<User>(Select + " where " + SearchCondition.GetFilterQueryList(lstItem) + " order by uname");
        }

        /// <summary>
        /// The project's users that meet the conditions.
        /// </summary>
        public List<User> ListSearchClient(List<SearchCondition> lstItem, int projectId)
        {
            return db.List<User>(Select + " where coduser in (select coduser from user_project where projectid = @p0) and "
                + SearchCondition.GetFilterQueryList(lstItem) + " order by uname", projectId);
        }

        /// <summary>
        /// The project's specialists of the work group (CodeProfile) grpId.
        /// </summary>
        public List<User> ListEspecialistas(int projectId, int grpId)
        {
            return db.List<User>(Select + " where coduser in (select coduser from user_project where projectid = @p0 and specialist) "
                + "and codeprofile = @p1 order by uname", projectId, grpId);
        }

        /// <summary>
        /// The fields the user search offers: FieldName is the users column, PropertyName its name
        /// in the language (Spanish for "es…", English otherwise).
        /// </summary>
        public TableMapping GetSearchMapping(string language)
        {
            bool spanish = (language ?? "").StartsWith("es", StringComparison.OrdinalIgnoreCase);
            var mapping = new TableMapping();
            for (int i = 0; i < SearchFields.Length; i += 3)
            {
                mapping.Fields.Add(new FieldMapping { FieldName = SearchFields[i], PropertyName = SearchFields[spanish ? i + 2 : i + 1] });
            }
            return mapping;
        }

        /// <summary>
        /// The active users.
        /// </summary>
        public List<User> ListStatus()
        {
            return db.List<User>(Select + " where state = 1 order by uname");
        }

        /// <summary>
        /// The user of that id, or null.
        /// </summary>
        public User GetObject(int id)
        {
            return db.Get<User>(Select + " where coduser = @p0", id);
        }

        /// <summary>
        /// The users of the ULA (its id alone names it; the SLA it serves adds nothing here).
        /// </summary>
        public List<User> ListUla(int ulaId, int slaId)
        {
            return db.List<User>(Select + " where coduser in (select coduser from user_ula where ulaid = @p0) order by uname", ulaId);
        }

        /// <summary>
        /// The users with a work group (CodeProfile), by work group.
        /// </summary>
        public List<User> ListPerfiles()
        {
            return db.List<User>(Select + " where codeprofile is not null order by codeprofile, uname");
        }

        public List<User> ListEspecialistasbyProjectId(int projectId)
        {
            return db.List<User>(Select + " where coduser in (select coduser from user_project where projectid = @p0 and specialist) order by uname", projectId);
        }

        /// <summary>
        /// Adds the user (Password in its stored form) and returns its id; 0 when the login is taken.
        /// </summary>
        public int Add(User item)
        {
            object id = db.Scalar("insert into users (" + string.Join(", ", Columns) + ") values (" + Parameters(1, Columns.Length)
                + ") on conflict (username) do nothing returning coduser", Values(item));
            return id == null ? 0 : (int)id;
        }

        /// <summary>
        /// Writes every field; a null Password keeps the stored one.
        /// </summary>
        public bool Update(User item)
        {
            return db.Execute("update users set " + Assignments(Columns.Length) + ", passwordchanged = case when password = "
                + "coalesce(@p" + Columns.Length + ", password) then passwordchanged else now() end where coduser = @p0", Values(item)) > 0;
        }

        /// <summary>
        /// Writes the user's own data (name, place, contact, identity and additional fields), not the account.
        /// </summary>
        public bool UpdateClient(User item)
        {
            return db.Execute("update users set " + Assignments(ClientColumns) + " where coduser = @p0", Values(item)) > 0;
        }

        /// <summary>
        /// Clears the user's own company.
        /// </summary>
        public void DeleteRelationUserCompany(int userId)
        {
            db.Execute("update users set companyid = null where coduser = @p0", userId);
        }

        /// <summary>
        /// Sets the user's own company.
        /// </summary>
        public void AddRelationUserCompany(int userId, int companyId)
        {
            db.Execute("update users set companyid = @p1 where coduser = @p0", userId, companyId);
        }

        public List<User> ListUserByProject(int projectId)
        {
            return db.List<User>(Select + " where coduser in (select coduser from user_project where projectid = @p0) order by uname", projectId);
        }

        /// <summary>
        /// Relates the user to its ProjectId, as a specialist or not; returns the relations added.
        /// </summary>
        public int AddUserProject(User item, bool specialist)
        {
            return db.Execute("insert into user_project (projectid, coduser, specialist) values (@p0, @p1, @p2) on conflict do nothing",
                item.ProjectId, item.CodeUser, specialist);
        }

        public void DeleteUserProject(User item, bool specialist)
        {
            db.Execute("delete from user_project where projectid = @p0 and coduser = @p1 and specialist = @p2", item.ProjectId, item.CodeUser, specialist);
        }

        /// <summary>
        /// The users related to the company (vendor).
        /// </summary>
        public List<User> ListUserByCompany(int vendorId)
        {
            return db.List<User>(Select + " where coduser in (select coduser from user_company where companyid = @p0) order by uname", vendorId);
        }

        public void AddUserCompany(int userId, int companyId)
        {
            db.Execute("insert into user_company (coduser, companyid) values (@p0, @p1) on conflict do nothing", userId, companyId);
        }

        public void DeleteUserCompany(int userId, int companyId)
        {
            db.Execute("delete from user_company where coduser = @p0 and companyid = @p1", userId, companyId);
        }

        /// <summary>
        /// The active users of a role (1 specialist, 2 regular user); role 3 is both.
        /// </summary>
        public List<User> ListResponsablesGroup(int roleId)
        {
            return db.List<User>(Select + " where state = 1 and (role = @p0 or role = 3 and @p0 in (1, 2)) order by uname", roleId);
        }

        public void AddUserUla(int ulaId, int userId)
        {
            db.Execute("insert into user_ula (ulaid, coduser) values (@p0, @p1) on conflict do nothing", ulaId, userId);
        }

        public void DeleteUserUla(int ulaId, int userId)
        {
            db.Execute("delete from user_ula where ulaid = @p0 and coduser = @p1", ulaId, userId);
        }

        /// <summary>
        /// 1 when the user's password is older than the maximum age (setting 2301, in days; 0 = no limit), else 0.
        /// </summary>
        public int PasswMustbeChanged(int userId)
        {
            return Convert.ToInt32(db.Scalar("select count(*) from users, setting where coduser = @p0 and setting.id = 2301 "
                + "and cast(value as int) > 0 and passwordchanged < now() - cast(value as int) * interval '1 day'", userId));
        }

        /// <summary>
        /// Why the password cannot become the user's: "PasswordTooShort" (below setting 2302),
        /// "PasswordRepeated" (it is the current one); empty when it can.
        /// </summary>
        public string PasswCanbeChanged(int userId, string passWord)
        {
            if ((passWord ?? "").Length < int.Parse(new Setting(db).Get(2302).Value))
            {
                return "PasswordTooShort";
            }
            return db.Scalar("select 1 from users where coduser = @p0 and password = @p1", userId, Authentication.Encrypt(passWord)) != null
                ? "PasswordRepeated" : "";
        }
        #endregion

        #region Columns
        /// <summary>
        /// The users row as a User: the columns whose names differ from the properties are aliased.
        /// </summary>
        private const string Select = "select *, coduser as codeuser, coddepto as codedepto, numberdepid as numberdepartmentid, cha_id as chargeid, "
            + "identity_type as identitytype from users";

        /// <summary>
        /// The columns that Add and Update write, in the order of Values: the user's own data
        /// (ClientColumns of them), then the account.
        /// </summary>
        private static readonly string[] Columns =
        {
            "uname", "coddepto", "numberdepid", "countryid", "cityid", "siteid", "buildingid", "floorid", "cha_id", "companyid",
            "userbirthdate", "identity_type", "identitynumber", "email", "ext", "fax", "mobil", "phone1", "phone2", "phone3",
            "address1", "address2", "address3", "adufield1", "adufield2", "adufield3", "adufield4", "adufield5", "adufield6",
            "adufield7", "adufield8", "adufield9", "adufield10", "photo", "username", "role", "state", "codeprofile", "password"
        };

        private const int ClientColumns = 33;

        /// <summary>
        /// The user search's fields: column, English name, Spanish name.
        /// </summary>
        private static readonly string[] SearchFields =
        {
            "UNAME", "Name", "Nombre", "USERNAME", "User name", "Usuario", "EMAIL", "E-mail", "Correo electrónico",
            "IDENTITY_TYPE", "Identification type", "Tipo de identificación", "IDENTITYNUMBER", "Identification number", "Número de identificación",
            "CODDEPTO", "Department", "Departamento", "NUMBERDEPID", "Department number", "Número de departamento",
            "CHA_ID", "Charge", "Cargo", "COUNTRYID", "Country", "País", "CITYID", "City", "Ciudad", "SITEID", "Site", "Sede",
            "BUILDINGID", "Building", "Edificio", "FLOORID", "Floor", "Piso", "PHONE1", "Phone", "Teléfono", "EXT", "Extension", "Extensión",
            "MOBIL", "Mobile", "Celular"
        };

        /// <summary>
        /// @p0 the id, then the values of Columns.
        /// </summary>
        private static object[] Values(User user)
        {
            return new object[]
            {
                user.CodeUser, user.Uname, user.CodeDepto, user.NumberDepartmentId, user.CountryId, user.CityId, user.SiteId, user.BuildingId, user.FloorId,
                user.ChargeId, user.CompanyId, user.UserBirthDate, user.IdentityType, user.IdentityNumber, user.Email, user.Ext, user.Fax, user.Mobil,
                user.Phone1, user.Phone2, user.Phone3, user.Address1, user.Address2, user.Address3, user.AduField1, user.AduField2, user.AduField3,
                user.AduField4, user.AduField5, user.AduField6, user.AduField7, user.AduField8, user.AduField9, user.AduField10, user.Photo,
                user.UserName, user.Role, user.State, user.CodeProfile, user.Password
            };
        }

        private static string Parameters(int first, int count)
        {
            var names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = "@p" + (first + i);
            }
            return string.Join(", ", names);
        }

        /// <summary>
        /// "column = @pN" for the first count Columns; the password keeps its value when given none.
        /// </summary>
        private static string Assignments(int count)
        {
            var assignments = new string[count];
            for (int i = 0; i < count; i++)
            {
                assignments[i] = Columns[i] + (Columns[i] == "password" ? " = coalesce(@p" + (i + 1) + ", password)" : " = @p" + (i + 1));
            }
            return string.Join(", ", assignments);
        }
        #endregion
    }
}
