/*
 * Pairs a field name with a column header for reservation search ordering. Both start as empty
 * strings rather than null, so an unset entry serializes as empty attributes. Setters store a
 * value and call OnPropertyChanged only when it differs, so assigning null to a new instance does
 * notify.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Serializable]
    [XmlRoot(ElementName = "ReservationsSearchOrder")]
    public class ReservationsSearchOrder : BaseBusinessEntity
    {
        #region Changeable Properties

        private string _fieldName = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string FieldName {
			get { return _fieldName; }
			set { 
				if(_fieldName != value) 
				{
					_fieldName = value; 
						OnPropertyChanged("FieldName");
				}
			}
        }

        private string _columnHeader = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string ColumnHeader {
			get { return _columnHeader; }
			set { 
				if(_columnHeader != value) 
				{
					_columnHeader = value; 
						OnPropertyChanged("ColumnHeader");
				}
			}
        }

        #endregion

    }
}
