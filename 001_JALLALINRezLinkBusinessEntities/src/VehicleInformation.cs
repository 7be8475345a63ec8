/*
 * Pairs a make-and-model list with a color list so both travel as one VehicleInformation element.
 * In XML, each list is written as a wrapper element with one child per item.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable, DataContract]
    [XmlRoot("VehicleInformation")]
    public class VehicleInformation
    {
        /// <summary>
        /// Both lists start null and stay null until set. The class does not derive from
        /// BaseBusinessEntity, so these setters raise no change notice.
        /// </summary>
        VehicleMakeModelCollection _makeModelCollection;
        VehicleColorCollection _colorCollection;

        [DataMember, XmlArrayItem]
        public VehicleMakeModelCollection VehicleMakeModelCollection
        {
            get { return _makeModelCollection; }
            set
            {
                if (_makeModelCollection != value)
                {
                    _makeModelCollection = value;
                }
            }
        }

        [DataMember, XmlArrayItem ]
        public VehicleColorCollection VehicleColorCollection
        {
            get { return _colorCollection; }
            set
            {
                if (_colorCollection != value)
                {
                    _colorCollection = value;
                }
            }
        }
    }
}
