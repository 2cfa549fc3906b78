#pragma warning disable 1591

namespace tempuri.org {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dokument", Namespace="http://tempuri.org/")]
    public partial class Dokument : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NazivField;
        
        private DokumentTip TipField;
        
        private byte[] BytepdfField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Naziv {
            get {
                return this.NazivField;
            }
            set {
                this.NazivField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DokumentTip Tip {
            get {
                return this.TipField;
            }
            set {
                this.TipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] Bytepdf {
            get {
                return this.BytepdfField;
            }
            set {
                this.BytepdfField = value;
            }
        }
    }
}

#pragma warning restore 1591
