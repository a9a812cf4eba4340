/*
 * XML response with root element OpenShift that adds the shift number to BaseResponse.
 */
using System;
using System.Xml.Serialization;
using kkm.plugin.Abstract;

namespace kkm.plugin.Kkm.Aura3.Models
{
    [Serializable()]
    [XmlRoot(ElementName = "OpenShift")]
    public class OpenShiftResponse : BaseResponse
    {
        public int ShiftNumber { get; set; }
    }
}
