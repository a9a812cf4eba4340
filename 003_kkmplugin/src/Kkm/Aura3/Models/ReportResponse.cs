/*
 * XML response with root element Report that adds nothing to BaseResponse.
 */
using System;
using System.Xml.Serialization;
using kkm.plugin.Abstract;

namespace kkm.plugin.Kkm.Aura3.Models
{
    [Serializable()]
    [XmlRoot(ElementName = "Report")]
    public class ReportResponse : BaseResponse
    { }
}
