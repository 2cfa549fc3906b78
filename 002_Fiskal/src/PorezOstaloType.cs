namespace Fiskal
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.apis-it.hr/fin/2012/types/f73", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PorezOstaloType : EntityBase<PorezOstaloType>
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string nazivField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string stopaField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string osnovicaField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string iznosField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string Naziv
        {
            get
            {
                return this.nazivField;
            }
            set
            {
                this.nazivField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string Stopa
        {
            get
            {
                return this.stopaField;
            }
            set
            {
                this.stopaField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
        public string Osnovica
        {
            get
            {
                return this.osnovicaField;
            }
            set
            {
                this.osnovicaField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string Iznos
        {
            get
            {
                return this.iznosField;
            }
            set
            {
                this.iznosField = value;
            }
        }
    }
}
