/*
 * A list of SurveyResponse entries with root element SurveyResponseCollection, two constructors
 * and a ToXmlString helper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, CollectionDataContract(), XmlRoot(ElementName = "SurveyResponseCollection")]
    public class SurveyResponseCollection : Collection<SurveyResponse>
    {
        /// <summary>
        /// Declared explicitly because adding the list constructor removes the implicit
        /// parameterless one, which XmlSerializer needs to create the collection.
        /// </summary>
        public SurveyResponseCollection() { }

        /// <summary>
        /// Wraps the given list instead of copying it, so changes through either are shared. A null
        /// list throws ArgumentNullException, and a read-only list such as an array makes Add throw
        /// NotSupportedException.
        /// </summary>
        public SurveyResponseCollection(IList<SurveyResponse> data) : base(data) { }

        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
