/*
 * A list of SurveyQuestion entries, used as Survey's question list, with root element
 * SurveyQuestionCollection in no namespace and a helper that serializes the list to XML text.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, CollectionDataContract()]
    [XmlRoot(Namespace = "", ElementName = "SurveyQuestionCollection")]
    public class SurveyQuestionCollection : Collection<SurveyQuestion>
    {
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
