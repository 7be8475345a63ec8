/*
 * Carries the two integer identifiers of an approval request as XML attributes and data members,
 * and reports each edit through the base entity's OnPropertyChanged.
 */
using System;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [XmlRoot(ElementName = "DocumentApproveRequest")]
    [DataContract]
    public class DocumentApproveRequest : BaseBusinessEntity
    {
        private int _workQID;
        [DataMember]
        [XmlAttribute]
        public int WorkQID
        {
            get { return _workQID; }
            set
            {
                // Because of the inequality check, assigning the current value again raises
                // nothing, while a real change such as 5 to 7 stores the value and then notifies.
                if (_workQID != value)
                {
                    _workQID = value;
                    OnPropertyChanged(nameof(WorkQID));
                }
            }
        }

        private int _documentID;
        [DataMember]
        [XmlAttribute]
        public int DocumentID
        {
            get { return _documentID; }
            set 
            {
                if (_documentID != value)
                {
                    _documentID = value;
                    OnPropertyChanged(nameof(DocumentID));
                }
            }
        }

    }
}
