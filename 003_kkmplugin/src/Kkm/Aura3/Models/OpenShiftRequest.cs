/*
 * XML request with root element OpenShift that adds no members to BaseRequest.
 */
using System;
using System.Xml.Serialization;
using kkm.plugin.Abstract;

namespace kkm.plugin.Kkm.Aura3.Models
{
 
    [Serializable()]
    [XmlRoot(ElementName = "OpenShift")]
    public class OpenShiftRequest : BaseRequest
    {
        public OpenShiftRequest() { }
    }
}
