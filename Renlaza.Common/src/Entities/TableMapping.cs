using System;
using System.Collections.Generic;

namespace Renlaza.Common.Entities
{
    /// <summary>
    /// The fields a search form offers.
    /// </summary>
    [Serializable]
    public class TableMapping
    {
        public TableMapping()
        {
            Fields = new List<FieldMapping>();
        }

        public List<FieldMapping> Fields { get; set; }
    }

    /// <summary>
    /// A searchable field: the text shown and the field in SQL (TABLE.COLUMN or COLUMN).
    /// </summary>
    [Serializable]
    public class FieldMapping
    {
        public string PropertyName { get; set; }
        public string FieldName { get; set; }
    }
}
