/*
 * Adds lookup of columns by name to the integer-indexed list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    public class CategoryColumnCollection : Collection<CategoryColumn>
    {
        public CategoryColumn this[string columnName]
        {
            get 
            {
                // Matches case-insensitively by lowering both sides. It returns null when no
                // column matches, and SingleOrDefault throws InvalidOperationException when two
                // match, so names must be unique ignoring case.
                return this.Where(c => c.ColumnName.ToLower() == columnName.ToLower()).SingleOrDefault();
            }
            private set { }
        }
    }
}
