/*
 * Holds one question entry of a mystery ride: a record ID, the question's number and name, and an
 * integer value, each written as an XML attribute and a data member. Setters store a value and
 * notify through the inherited OnPropertyChanged only when it changes. MysteryRideCollection
 * groups these entries and serializes them as a list.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Implementation class for MysteryRide
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "MysteryRide")]
    [DataContract]
    public class MysteryRide : BaseBusinessEntity
    {
        #region Private Members
        private Int32 _mysteryRidesID = 0;
        private Int32 _questionNumber = 0;
        private String _questionName;
        /// <summary>
        /// QuestionValue defaults to 0, so a value never set and a value set to 0 serialize
        /// identically.
        /// </summary>
        private Int32 _questionValue = 0;
        #endregion

        #region Public Properties
        #region Primary Properties
        [DataMember]
        [XmlAttribute]
        public Int32 MysteryRidesID
        {
            get { return _mysteryRidesID; }
            set
            {
                if (_mysteryRidesID != value)
                {
                    _mysteryRidesID = value;
                    this.OnPropertyChanged("MysteryRidesID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Int32 QuestionNumber
        {
            get { return _questionNumber; }
            set
            {
                if (_questionNumber != value)
                {
                    _questionNumber = value;
                    this.OnPropertyChanged("QuestionNumber");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public String QuestionName
        {
            get { return _questionName; }
            set
            {
                // QuestionName starts null, so an entry whose name is never set has no
                // QuestionName attribute in XML output.
                if (_questionName != value)
                {
                    _questionName = value;
                    this.OnPropertyChanged("QuestionName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Int32 QuestionValue
        {
            get { return _questionValue; }
            set
            {
                if (_questionValue != value)
                {
                    _questionValue = value;
                    this.OnPropertyChanged("QuestionValue");
                }
            }
        }
        #endregion


        #endregion
    }
}
