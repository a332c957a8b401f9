using System;

namespace Renlaza.GALVARA.Common.Entities
{
    /// <summary>
    /// A survey: where it is published and its texts.
    /// </summary>
    [Serializable]
    public class InfoSurvey
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
        public string Welcome { get; set; }
        public string Farewell { get; set; }
    }

    /// <summary>
    /// A field that a survey asks for.
    /// </summary>
    [Serializable]
    public class InfoSurveyDetail
    {
        public string FieldName { get; set; }
        public string FieldAlias { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// 1 when the field must be filled in (the survey app lists it as required).
        /// </summary>
        public int IsNull { get; set; }

        /// <summary>
        /// 1 when the value is chosen from a list.
        /// </summary>
        public int IsLookUp { get; set; }
        public int Length { get; set; }

        /// <summary>
        /// The catalog the list comes from.
        /// </summary>
        public string TableLookUp { get; set; }
    }

    /// <summary>
    /// The configuration of a survey field as the survey wizard edits it.
    /// </summary>
    [Serializable]
    public class InfoSurveyDetailConfig
    {
        public int SurveyId { get; set; }
        public bool Include { get; set; }
        public bool LookUp { get; set; }
        public bool Visible { get; set; }
        public bool Obligatory { get; set; }
        public bool Edit { get; set; }
        public string DataInternal { get; set; }
        public string Data { get; set; }
        public string DataType { get; set; }
        public int Length { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public int IsNull { get; set; }
    }

    /// <summary>
    /// A user status.
    /// </summary>
    [Serializable]
    public class InfoUserStatus
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A station status with its row and font colours (as int and as "r.g.b").
    /// </summary>
    [Serializable]
    public class InfoStationStatus
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int ColorRegistro { get; set; }
        public int ColorFuente { get; set; }
        public string ColorRegistroRgb { get; set; }
        public string ColorFuenteRgb { get; set; }
    }

    /// <summary>
    /// An additional-data field that has a value list.
    /// </summary>
    [Serializable]
    public class InfoLookAdditionalData
    {
        public int Id { get; set; }

        /// <summary>
        /// The field's name, "FIELDnn".
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// A value of an additional-data field's list.
    /// </summary>
    [Serializable]
    public class InfoInformationLookAdditionalData
    {
        public int Id { get; set; }
        public int IdLookUp { get; set; }
        public string Values { get; set; }
    }
}
