namespace Fiskal
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.apis-it.hr/fin/2012/types/f73")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.apis-it.hr/fin/2012/types/f73", IsNullable = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NaknadaType : EntityBase<NaknadaType>
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string nazivNField;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private string iznosNField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string NazivN
        {
            get
            {
                return this.nazivNField;
            }
            set
            {
                this.nazivNField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string IznosN
        {
            get
            {
                return this.iznosNField;
            }
            set
            {
                this.iznosNField = value;
            }
        }
    }
}
