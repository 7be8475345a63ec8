/*
 * Holds one website password record, its id and its text, both written as XML attributes under a
 * WebsitePassword root element.
 */
#region Using Directives
using System;
using System.Xml.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// One of a website user's passwords
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "WebsitePassword")]
    public class WebsitePassword
    {
        [XmlAttribute]
        public int WebsitePasswordsID { get; set; }

        [XmlAttribute]
        public string Password { get; set; }
    }
}
