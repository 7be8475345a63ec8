/*
 * Wraps a file transfer as a WCF message: the file name, the category and a StandardInput travel
 * as mandatory headers, and the file content travels as the stream body. Dispose closes the stream
 * and clears the property, so a second call finds null and does nothing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.ServiceModel;

namespace JALLALIN.RezLink.BusinessEntities
{
    [MessageContract, Serializable()]
    [XmlRoot("FileTranferInfo")]
    public class FileTranferInfo : IDisposable
    {
        [MessageHeader(MustUnderstand = true), XmlAttribute()]
        public String FileName { get; set; }

        [MessageHeader(MustUnderstand = true), XmlIgnore]
        public StandardInput BaseInput { get; set; }

        [MessageHeader(MustUnderstand = true), XmlAttribute()]
        public String Category { get; set; }

        [MessageBodyMember(Order = 1)]
        public Stream FileStream { get; set; }

        public void Dispose()
        {
            if (FileStream != null)
            {
                FileStream.Close();
                FileStream = null;
            }
        }
    }
}
