/*
 * XML request with root element Information that adds no members to BaseRequest.
 */
using System;
using System.Xml.Serialization;
using kkm.plugin.Abstract;

namespace kkm.plugin.Kkm.Aura3.Models
{
    
    [Serializable()]
    [XmlRoot(ElementName = "Information")]
    public class InformationRequest : BaseRequest
    {
        public InformationRequest() { }
    }
}
