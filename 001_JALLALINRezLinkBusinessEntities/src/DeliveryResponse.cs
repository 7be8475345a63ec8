/*
 * Plain holder for a status code and message. Unlike the other entities, it has no base class, no
 * serialization attributes and no change notification, and both strings start as String.Empty.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class DeliveryResponse
    {
        private string _statusCode = String.Empty;
        private string _statusMessage = String.Empty;


        public string StatusCode
        {
            get { return _statusCode; }
            set
            {
                if (_statusCode == value) return;
                _statusCode = value;
            }
        }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (_statusMessage == value) return;
                _statusMessage = value;
            }
        }

    }
}
