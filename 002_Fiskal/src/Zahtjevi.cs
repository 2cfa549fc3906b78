/*
 * Describes, for XmlSerializer, three fiscalization requests in the f73 namespace: an invoice, an
 * invoice check and a business-premises registration. Each request root pairs a ZaglavljeType
 * header with one payload object and an Id attribute. The nested types supply the invoice number,
 * tax lists, address and closing mark. Order values fix the element sequence written to XML.
 * Amounts and dates are plain strings whose format is left to whoever fills them.
 */
using System.Xml.Serialization;

namespace Fiskal
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    [XmlRoot(Namespace = "http://www.apis-it.hr/fin/2012/types/f73", IsNullable = false)]
    public class RacunZahtjev : EntityBase<RacunZahtjev>
    {
        /// <summary>
        /// Every element member here carries an Order because XmlSerializer rejects a type in which
        /// only some members are ordered; the attribute Id is outside that rule.
        /// </summary>
        [XmlElement(Order = 0)]
        public ZaglavljeType Zaglavlje { get; set; }

        [XmlElement(Order = 1)]
        public RacunType Racun { get; set; }

        /// <summary>
        /// Id is written as an attribute of the root element and is left out when null.
        /// </summary>
        [XmlAttribute]
        public string Id { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    [XmlRoot(Namespace = "http://www.apis-it.hr/fin/2012/types/f73", IsNullable = false)]
    public class ProvjeraZahtjev : EntityBase<ProvjeraZahtjev>
    {
        /// <summary>
        /// Same members and order as RacunZahtjev; only the root element name differs.
        /// </summary>
        [XmlElement(Order = 0)]
        public ZaglavljeType Zaglavlje { get; set; }

        [XmlElement(Order = 1)]
        public RacunType Racun { get; set; }

        [XmlAttribute]
        public string Id { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    public class RacunType : EntityBase<RacunType>
    {
        [XmlElement(Order = 0)]
        public string Oib { get; set; }

        /// <summary>
        /// A bool is a value type, so it is always written, as true or false.
        /// </summary>
        [XmlElement(Order = 1)]
        public bool USustPdv { get; set; }

        [XmlElement(Order = 2)]
        public string DatVrijeme { get; set; }

        [XmlElement(Order = 3)]
        public OznakaSlijednostiType OznSlijed { get; set; }

        [XmlElement(Order = 4)]
        public BrojRacunaType BrRac { get; set; }

        /// <summary>
        /// A null array leaves out the whole Pdv element, while an empty array still writes an
        /// empty Pdv wrapper with no Porez inside.
        /// </summary>
        [XmlArray(Order = 5)]
        [XmlArrayItem("Porez", IsNullable = false)]
        public PorezType[] Pdv { get; set; }

        [XmlArray(Order = 6)]
        [XmlArrayItem("Porez", IsNullable = false)]
        public PorezType[] Pnp { get; set; }

        /// <summary>
        /// Three lists use the item name Porez, so only the wrapper element tells which list an
        /// entry belongs to.
        /// </summary>
        [XmlArray(Order = 7)]
        [XmlArrayItem("Porez", IsNullable = false)]
        public PorezOstaloType[] OstaliPor { get; set; }

        /// <summary>
        /// Amounts are strings: the separator and decimal places are whatever the caller supplies,
        /// since nothing here formats or checks them.
        /// </summary>
        [XmlElement(Order = 8)]
        public string IznosOslobPdv { get; set; }

        [XmlElement(Order = 9)]
        public string IznosMarza { get; set; }

        [XmlElement(Order = 10)]
        public string IznosNePodlOpor { get; set; }

        [XmlArray(Order = 11)]
        [XmlArrayItem("Naknada", IsNullable = false)]
        public NaknadaType[] Naknade { get; set; }

        [XmlElement(Order = 12)]
        public string IznosUkupno { get; set; }

        [XmlElement(Order = 13)]
        public NacinPlacanjaType NacinPlac { get; set; }

        [XmlElement(Order = 14)]
        public string OibOper { get; set; }

        [XmlElement(Order = 15)]
        public string ZastKod { get; set; }

        [XmlElement(Order = 16)]
        public bool NakDost { get; set; }

        [XmlElement(Order = 17)]
        public string ParagonBrRac { get; set; }

        [XmlElement(Order = 18)]
        public string SpecNamj { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    public class BrojRacunaType : EntityBase<BrojRacunaType>
    {
        [XmlElement(Order = 0)]
        public string BrOznRac { get; set; }

        [XmlElement(Order = 1)]
        public string OznPosPr { get; set; }

        [XmlElement(Order = 2)]
        public string OznNapUr { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    [XmlRoot(Namespace = "http://www.apis-it.hr/fin/2012/types/f73", IsNullable = false)]
    public class PoslovniProstorZahtjev : EntityBase<PoslovniProstorZahtjev>
    {
        [XmlElement(Order = 0)]
        public ZaglavljeType Zaglavlje { get; set; }

        [XmlElement(Order = 1)]
        public PoslovniProstorType PoslovniProstor { get; set; }

        [XmlAttribute]
        public string Id { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    public class PoslovniProstorType : EntityBase<PoslovniProstorType>
    {
        [XmlElement(Order = 0)]
        public string Oib { get; set; }

        [XmlElement(Order = 1)]
        public string OznPoslProstora { get; set; }

        [XmlElement(Order = 2)]
        public AdresniPodatakType AdresniPodatak { get; set; }

        [XmlElement(Order = 3)]
        public string RadnoVrijeme { get; set; }

        [XmlElement(Order = 4)]
        public string DatumPocetkaPrimjene { get; set; }

        /// <summary>
        /// OznakaZatvaranjaType has only Z, which is also its default, so XmlSerializer writes this
        /// element only when OznakaZatvaranjaSpecified is true; otherwise every premises request
        /// would carry Z.
        /// </summary>
        [XmlElement(Order = 5)]
        public OznakaZatvaranjaType OznakaZatvaranja { get; set; }

        [XmlIgnore]
        public bool OznakaZatvaranjaSpecified { get; set; }

        [XmlElement(Order = 7)]
        public string SpecNamj { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    public class AdresniPodatakType : EntityBase<AdresniPodatakType>
    {
        /// <summary>
        /// The runtime type of Item picks the element: an AdresaType is written as Adresa, a string
        /// as OstaliTipoviPP, and null writes neither; any other type makes serialization throw.
        /// </summary>
        [XmlElement("Adresa", typeof(AdresaType), Order = 0)]
        [XmlElement("OstaliTipoviPP", typeof(string), Order = 0)]
        public object Item { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    public class AdresaType : EntityBase<AdresaType>
    {
        [XmlElement(Order = 0)]
        public string Ulica { get; set; }

        [XmlElement(Order = 1)]
        public string KucniBroj { get; set; }

        [XmlElement(Order = 2)]
        public string KucniBrojDodatak { get; set; }

        [XmlElement(Order = 3)]
        public string BrojPoste { get; set; }

        [XmlElement(Order = 4)]
        public string Naselje { get; set; }

        [XmlElement(Order = 5)]
        public string Opcina { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [XmlType(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    public enum OznakaZatvaranjaType
    {
        /// <summary>
        /// Its only member, value 0, written as the text Z.
        /// </summary>
        Z
    }

    /// <summary>
    /// Which part of AdresniPodatak a premises request carries.
    /// </summary>
    internal enum PoslovniProstorTip
    {
        SAdresom,
        BezAdrese,
        Nijedan
    }
}
