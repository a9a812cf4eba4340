using System;
using System.Xml.Serialization;
using kkm.plugin.Abstract;

namespace kkm.plugin.Kkm.Aura3.Models
{
    /// <summary>
    /// Reply to the Information request, deserialized from the element with the same root name.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "Information")]
    public class InformationResponse : BaseResponse
    {
        /// <summary>
        /// Рег. Номер ККТ
        /// </summary>
        public string Rnm { get; set; }

        /// <summary>
        /// Paired with the registration number field Rnm.
        /// </summary>
        public string Tnm { get; set; }

        /// <summary>
        /// Заводской номер фиск. накопителя
        /// </summary>
        public string Fnsid { get; set; }

        /// <summary>
        /// Заводской номер ККТ
        /// </summary>
        public string Snm { get; set; }

        /// <summary>
        /// Наименование точки расчета
        /// </summary>
        public string PosTitle { get; set; }

        /// <summary>
        /// Адрес точки расчета
        /// </summary>
        public string PosAddress { get; set; }

        /// <summary>
        /// Organisation name, alongside the point-of-sale title and address.
        /// </summary>
        public string OrgTitle { get; set; }

        public string OrgAddress { get; set; }

        /// <summary>
        /// Kept as a string so leading zeros survive serialization.
        /// </summary>
        public string Bininn { get; set; }

        /// <summary>
        /// Код ОКВЭД
        /// </summary>
        public string Okved { get; set; }

        /// <summary>
        /// Тип домена
        /// </summary>
        public int DomainType { get; set; }

        /// <summary>
        /// ИНН пользователя
        /// </summary>
        public string Inm { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// IP адрес
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// Номер порта
        /// </summary>
        public string Port { get; set; }
    }
}
