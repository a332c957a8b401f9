using System;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// A user record (the people that stations and surveys refer to).
    /// </summary>
    [Serializable]
    public class User
    {
        #region Constructors

        public User()
        {
        }

        /// <summary>
        /// Builds a record in the argument order of the user form. The arguments that callers
        /// always pass as null (and the ones named but never given a value) are not kept.
        /// </summary>
        public User(string address1, string address2, string joinedTimeSheet, int? buildingId,
            int? codeDeptLeader, object n6, int? cityId, string password, int? codeDepto, int? departmentId,
            int? codeProfile, int codeUser, object n13, int? countryId, string email, string ext, string fax,
            object n18, int? floorId, string identityNumber, string identityType, string mobil, object n23,
            object n24, int? numberDepartmentId, string phone1, string phone2, string phone3, object n29,
            int? siteId, object n31, string uname, int state, DateTime? userBirthDate, string photo, object n36,
            string userName, object n38, int? userId, object n40, object n41, object n42, object n43,
            object n44, object n45, object n46, object n47, object n48, object n49, object n50, object n51,
            object n52, string aduField1, string aduField2, string aduField3, string aduField4,
            string aduField5, string aduField6, string aduField7, string aduField8, string aduField9,
            string aduField10, object n63)
        {
            Address1 = address1;
            Address2 = address2;
            BuildingId = buildingId;
            CityId = cityId;
            Password = password;
            CodeDepto = codeDepto;
            CodeProfile = codeProfile;
            CodeUser = codeUser;
            CountryId = countryId;
            Email = email;
            Ext = ext;
            Fax = fax;
            FloorId = floorId;
            IdentityNumber = identityNumber;
            IdentityType = identityType;
            Mobil = mobil;
            NumberDepartmentId = numberDepartmentId;
            Phone1 = phone1;
            Phone2 = phone2;
            Phone3 = phone3;
            SiteId = siteId;
            Uname = uname;
            State = state;
            UserBirthDate = userBirthDate;
            Photo = photo;
            UserName = userName;
            AduField1 = aduField1;
            AduField2 = aduField2;
            AduField3 = aduField3;
            AduField4 = aduField4;
            AduField5 = aduField5;
            AduField6 = aduField6;
            AduField7 = aduField7;
            AduField8 = aduField8;
            AduField9 = aduField9;
            AduField10 = aduField10;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The record's id (-1 for a record not yet added).
        /// </summary>
        public int CodeUser { get; set; }

        /// <summary>
        /// Full name.
        /// </summary>
        public string Uname { get; set; }

        /// <summary>
        /// Sign-in name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The password in its stored (encrypted) form.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 0 none, 1 specialist (work group), 2 regular user, 3 both.
        /// </summary>
        public int Role { get; set; }

        public int State { get; set; }

        /// <summary>
        /// The photo's file name.
        /// </summary>
        public string Photo { get; set; }

        public int? CodeProfile { get; set; }
        public int? CodeDepto { get; set; }
        public int? NumberDepartmentId { get; set; }
        public int? CountryId { get; set; }
        public int? CityId { get; set; }
        public int? SiteId { get; set; }
        public int? BuildingId { get; set; }
        public int? FloorId { get; set; }
        public int? ChargeId { get; set; }
        public int? CompanyId { get; set; }
        public int ProjectId { get; set; }
        public DateTime? UserBirthDate { get; set; }
        public string IdentityType { get; set; }
        public string IdentityNumber { get; set; }
        public string Email { get; set; }
        public string Ext { get; set; }
        public string Fax { get; set; }
        public string Mobil { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Phone3 { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string AduField1 { get; set; }
        public string AduField2 { get; set; }
        public string AduField3 { get; set; }
        public string AduField4 { get; set; }
        public string AduField5 { get; set; }
        public string AduField6 { get; set; }
        public string AduField7 { get; set; }
        public string AduField8 { get; set; }
        public string AduField9 { get; set; }
        public string AduField10 { get; set; }

        #endregion
    }
}
