namespace Fiskal
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.apis-it.hr/fin/2012/types/f73", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZaglavljeType : EntityBase<ZaglavljeType>
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string idPorukeField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string datumVrijemeField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string IdPoruke
        {
            get
            {
                return this.idPorukeField;
            }
            set
            {
                this.idPorukeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string DatumVrijeme
        {
            get
            {
                return this.datumVrijemeField;
            }
            set
            {
                this.datumVrijemeField = value;
            }
        }
    }
}
