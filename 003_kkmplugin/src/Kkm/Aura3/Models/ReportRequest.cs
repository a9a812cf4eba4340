/*
 * XML request with root element Report that describes the report to build: its type, date, time
 * and document-number ranges, a cashier and a section.
 */
using System;
using System.Xml.Serialization;
using kkm.plugin.Abstract;

namespace kkm.plugin.Kkm.Aura3.Models
{
    [Serializable()]
    [XmlRoot(ElementName = "Report")]
    public class ReportRequest : BaseRequest
    {
        public ReportEnum Type { get; set; }
        public DateBase DateBegin { get; set; }
        public DateBase DateEnd { get; set; }
        public TimeBase TimeBegin { get; set; }
        public TimeBase TimeEnd { get; set; }
        public int DocBegin { get; set; }
        public int DocEnd { get; set; }
        public int Cashier { get; set; }
        public string Section { get; set; }

        public ReportRequest() { }
    }
}
