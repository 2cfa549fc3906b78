namespace tempuri.org {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Izracun", Namespace="http://tempuri.org/")]
    public class Izracun : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private OblikOsiguranja OblikOsiguranjaField;

        private Paket PaketField;

        private OsiguranjeZdravstveno OsiguranjeZdravstvenoField;

        private OsiguranjeNezgoda OsiguranjeNezgodaField;

        private OsiguranjePrtljaga OsiguranjePrtljagaField;

        private System.DateTime DatumPocetakField;

        private System.DateTime DatumKrajField;

        private int BrojPutnikaUkupnoField;

        private int BrojPutnika70Field;

        private int BrojPutnikaPunoljetnoField;

        private int BrojPutnikaSportField;

        private int PaketServisField;

        private decimal OsiguranjeOtkazField;

        private decimal CijenaPutovanjaField;

        private bool OsiguranjePrivatnaOdgovornostField;

        private bool OsiguranjeOtkazSluzbeniField;

        private int PopustGrupniField;

        private int PopustKomercijalniField;

        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public OblikOsiguranja OblikOsiguranja {
            get {
                return this.OblikOsiguranjaField;
            }
            set {
                this.OblikOsiguranjaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Paket Paket {
            get {
                return this.PaketField;
            }
            set {
                this.PaketField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public OsiguranjeZdravstveno OsiguranjeZdravstveno {
            get {
                return this.OsiguranjeZdravstvenoField;
            }
            set {
                this.OsiguranjeZdravstvenoField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public OsiguranjeNezgoda OsiguranjeNezgoda {
            get {
                return this.OsiguranjeNezgodaField;
            }
            set {
                this.OsiguranjeNezgodaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public OsiguranjePrtljaga OsiguranjePrtljaga {
            get {
                return this.OsiguranjePrtljagaField;
            }
            set {
                this.OsiguranjePrtljagaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.DateTime DatumPocetak {
            get {
                return this.DatumPocetakField;
            }
            set {
                this.DatumPocetakField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.DateTime DatumKraj {
            get {
                return this.DatumKrajField;
            }
            set {
                this.DatumKrajField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int BrojPutnikaUkupno {
            get {
                return this.BrojPutnikaUkupnoField;
            }
            set {
                this.BrojPutnikaUkupnoField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int BrojPutnika70 {
            get {
                return this.BrojPutnika70Field;
            }
            set {
                this.BrojPutnika70Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int BrojPutnikaPunoljetno {
            get {
                return this.BrojPutnikaPunoljetnoField;
            }
            set {
                this.BrojPutnikaPunoljetnoField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int BrojPutnikaSport {
            get {
                return this.BrojPutnikaSportField;
            }
            set {
                this.BrojPutnikaSportField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int PaketServis {
            get {
                return this.PaketServisField;
            }
            set {
                this.PaketServisField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public decimal OsiguranjeOtkaz {
            get {
                return this.OsiguranjeOtkazField;
            }
            set {
                this.OsiguranjeOtkazField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public decimal CijenaPutovanja {
            get {
                return this.CijenaPutovanjaField;
            }
            set {
                this.CijenaPutovanjaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public bool OsiguranjePrivatnaOdgovornost {
            get {
                return this.OsiguranjePrivatnaOdgovornostField;
            }
            set {
                this.OsiguranjePrivatnaOdgovornostField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public bool OsiguranjeOtkazSluzbeni {
            get {
                return this.OsiguranjeOtkazSluzbeniField;
            }
            set {
                this.OsiguranjeOtkazSluzbeniField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public int PopustGrupni {
            get {
                return this.PopustGrupniField;
            }
            set {
                this.PopustGrupniField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public int PopustKomercijalni {
            get {
                return this.PopustKomercijalniField;
            }
            set {
                this.PopustKomercijalniField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ugovaratelj", Namespace="http://tempuri.org/")]
    public class Ugovaratelj : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string NazivField;

        private string OIBField;

        private string UlicaField;

        private string KucniBrojField;

        private string MjestoField;

        private string MjestoSifraField;

        private string PostanskiBrojField;

        private string TelefonPrefiksField;

        private string TelefonField;

        private string EmailField;

        /// <remarks/>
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

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OIB {
            get {
                return this.OIBField;
            }
            set {
                this.OIBField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Ulica {
            get {
                return this.UlicaField;
            }
            set {
                this.UlicaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string KucniBroj {
            get {
                return this.KucniBrojField;
            }
            set {
                this.KucniBrojField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Mjesto {
            get {
                return this.MjestoField;
            }
            set {
                this.MjestoField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string MjestoSifra {
            get {
                return this.MjestoSifraField;
            }
            set {
                this.MjestoSifraField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string PostanskiBroj {
            get {
                return this.PostanskiBrojField;
            }
            set {
                this.PostanskiBrojField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string TelefonPrefiks {
            get {
                return this.TelefonPrefiksField;
            }
            set {
                this.TelefonPrefiksField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Telefon {
            get {
                return this.TelefonField;
            }
            set {
                this.TelefonField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Osiguranik", Namespace="http://tempuri.org/")]
    public class Osiguranik : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string ImeField;

        private string PrezimeField;

        private string OIBField;

        private System.DateTime DatumRodjenjaField;

        private bool SportField;

        private decimal CijenaPutovanjaField;

        /// <remarks/>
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
        public string Ime {
            get {
                return this.ImeField;
            }
            set {
                this.ImeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Prezime {
            get {
                return this.PrezimeField;
            }
            set {
                this.PrezimeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string OIB {
            get {
                return this.OIBField;
            }
            set {
                this.OIBField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime DatumRodjenja {
            get {
                return this.DatumRodjenjaField;
            }
            set {
                this.DatumRodjenjaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool Sport {
            get {
                return this.SportField;
            }
            set {
                this.SportField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public decimal CijenaPutovanja {
            get {
                return this.CijenaPutovanjaField;
            }
            set {
                this.CijenaPutovanjaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Contexts", Namespace="http://tempuri.org/")]
    public class Contexts : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string LocalsToRestDestField;

        private string LocalsToUsaCanadaJapanField;

        private string LocalsToCroatiaField;

        private string ForeignToCroatiaField;

        private string ForeignToRestDestField;

        private string ForeignToUsaCanadaJapanField;

        private string LocalsToEuropeMediteraneanField;

        private string LocalsToWorldField;

        /// <remarks/>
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
        public string LocalsToRestDest {
            get {
                return this.LocalsToRestDestField;
            }
            set {
                this.LocalsToRestDestField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LocalsToUsaCanadaJapan {
            get {
                return this.LocalsToUsaCanadaJapanField;
            }
            set {
                this.LocalsToUsaCanadaJapanField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string LocalsToCroatia {
            get {
                return this.LocalsToCroatiaField;
            }
            set {
                this.LocalsToCroatiaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ForeignToCroatia {
            get {
                return this.ForeignToCroatiaField;
            }
            set {
                this.ForeignToCroatiaField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ForeignToRestDest {
            get {
                return this.ForeignToRestDestField;
            }
            set {
                this.ForeignToRestDestField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ForeignToUsaCanadaJapan {
            get {
                return this.ForeignToUsaCanadaJapanField;
            }
            set {
                this.ForeignToUsaCanadaJapanField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string LocalsToEuropeMediteranean {
            get {
                return this.LocalsToEuropeMediteraneanField;
            }
            set {
                this.LocalsToEuropeMediteraneanField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string LocalsToWorld {
            get {
                return this.LocalsToWorldField;
            }
            set {
                this.LocalsToWorldField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DokumentTip", Namespace="http://tempuri.org/")]
    public enum DokumentTip {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Polica = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uvjeti = 1,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OblikOsiguranja", Namespace="http://tempuri.org/")]
    public enum OblikOsiguranja {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Individualno = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Obiteljsko = 1,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Grupno = 2,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Godisnje = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OsiguranjeNezgoda", Namespace="http://tempuri.org/")]
    public enum OsiguranjeNezgoda {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BezPokrica = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Smrt5000Invaliditet10000 = 1,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Smrt10000Invaliditet20000 = 2,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Smrt20000Invaliditet40000 = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OsiguranjePrtljaga", Namespace="http://tempuri.org/")]
    public enum OsiguranjePrtljaga {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BezPokrica = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Do500EUR = 1,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Od500do1500EUR = 2,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Od1500do2500EUR = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OsiguranjeZdravstveno", Namespace="http://tempuri.org/")]
    public enum OsiguranjeZdravstveno {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BezPokrica = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EUR10000 = 1,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EUR30000 = 2,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EUR50000 = 3,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EUR1150 = 4,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Paket", Namespace="http://tempuri.org/")]
    public enum Paket {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BezPaketa = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Economy = 1,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Business = 2,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstClass = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenericList", Namespace="http://tempuri.org/")]
    public class GenericList : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IDField;

        private char TypeField;

        private string NameField;

        private string DescriptionField;

        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public char Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Traveler", Namespace="http://tempuri.org/")]
    public class Traveler : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int InsuranceIDField;

        private string ContextField;

        private int PackageIDField;

        private string DestinationField;

        private bool AmateurSportField;

        private bool ProSportField;

        private bool PolicyHolderField;

        private bool InsuredPersonField;

        private string NameField;

        private string SurnameField;

        private string NationalIDField;

        private string SexField;

        private System.DateTime DateOfBirthField;

        private string AddressField;

        private string PostalCodeField;

        private string PostalNameField;

        private string CountryField;

        private double TripPriceField;

        private double PremiumField;

        private System.DateTime TripStartField;

        private System.DateTime TripEndField;

        private System.DateTime CalculationDateTimeField;

        private bool InsurableField;

        private bool FamilyField;

        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int InsuranceID {
            get {
                return this.InsuranceIDField;
            }
            set {
                this.InsuranceIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Context {
            get {
                return this.ContextField;
            }
            set {
                this.ContextField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int PackageID {
            get {
                return this.PackageIDField;
            }
            set {
                this.PackageIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Destination {
            get {
                return this.DestinationField;
            }
            set {
                this.DestinationField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool AmateurSport {
            get {
                return this.AmateurSportField;
            }
            set {
                this.AmateurSportField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool ProSport {
            get {
                return this.ProSportField;
            }
            set {
                this.ProSportField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public bool PolicyHolder {
            get {
                return this.PolicyHolderField;
            }
            set {
                this.PolicyHolderField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public bool InsuredPerson {
            get {
                return this.InsuredPersonField;
            }
            set {
                this.InsuredPersonField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Surname {
            get {
                return this.SurnameField;
            }
            set {
                this.SurnameField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string NationalID {
            get {
                return this.NationalIDField;
            }
            set {
                this.NationalIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Sex {
            get {
                return this.SexField;
            }
            set {
                this.SexField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.DateTime DateOfBirth {
            get {
                return this.DateOfBirthField;
            }
            set {
                this.DateOfBirthField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string PostalCode {
            get {
                return this.PostalCodeField;
            }
            set {
                this.PostalCodeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string PostalName {
            get {
                return this.PostalNameField;
            }
            set {
                this.PostalNameField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public double TripPrice {
            get {
                return this.TripPriceField;
            }
            set {
                this.TripPriceField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public double Premium {
            get {
                return this.PremiumField;
            }
            set {
                this.PremiumField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public System.DateTime TripStart {
            get {
                return this.TripStartField;
            }
            set {
                this.TripStartField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public System.DateTime TripEnd {
            get {
                return this.TripEndField;
            }
            set {
                this.TripEndField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public System.DateTime CalculationDateTime {
            get {
                return this.CalculationDateTimeField;
            }
            set {
                this.CalculationDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public bool Insurable {
            get {
                return this.InsurableField;
            }
            set {
                this.InsurableField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public bool Family {
            get {
                return this.FamilyField;
            }
            set {
                this.FamilyField = value;
            }
        }
    }
}

namespace GarveDor {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IPutno")]
    public interface IPutno {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/getDokumenti", ReplyAction="http://tempuri.org/IPutno/getDokumentiResponse")]
        getDokumentiResponse getDokumenti(getDokumentiRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/getDokumenti", ReplyAction="http://tempuri.org/IPutno/getDokumentiResponse")]
        System.Threading.Tasks.Task<getDokumentiResponse> getDokumentiAsync(getDokumentiRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/getPolica", ReplyAction="http://tempuri.org/IPutno/getPolicaResponse")]
        getPolicaResponse getPolica(getPolicaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/getPolica", ReplyAction="http://tempuri.org/IPutno/getPolicaResponse")]
        System.Threading.Tasks.Task<getPolicaResponse> getPolicaAsync(getPolicaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/getCijena", ReplyAction="http://tempuri.org/IPutno/getCijenaResponse")]
        getCijenaResponse getCijena(getCijenaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/getCijena", ReplyAction="http://tempuri.org/IPutno/getCijenaResponse")]
        System.Threading.Tasks.Task<getCijenaResponse> getCijenaAsync(getCijenaRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetContexts", ReplyAction="http://tempuri.org/IPutno/GetContextsResponse")]
        GetContextsResponse GetContexts(GetContextsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetContexts", ReplyAction="http://tempuri.org/IPutno/GetContextsResponse")]
        System.Threading.Tasks.Task<GetContextsResponse> GetContextsAsync(GetContextsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetPackages", ReplyAction="http://tempuri.org/IPutno/GetPackagesResponse")]
        GetPackagesResponse GetPackages(GetPackagesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetPackages", ReplyAction="http://tempuri.org/IPutno/GetPackagesResponse")]
        System.Threading.Tasks.Task<GetPackagesResponse> GetPackagesAsync(GetPackagesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/CalculateAndSave", ReplyAction="http://tempuri.org/IPutno/CalculateAndSaveResponse")]
        CalculateAndSaveResponse CalculateAndSave(CalculateAndSaveRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/CalculateAndSave", ReplyAction="http://tempuri.org/IPutno/CalculateAndSaveResponse")]
        System.Threading.Tasks.Task<CalculateAndSaveResponse> CalculateAndSaveAsync(CalculateAndSaveRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetReservation", ReplyAction="http://tempuri.org/IPutno/GetReservationResponse")]
        GetReservationResponse GetReservation(GetReservationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetReservation", ReplyAction="http://tempuri.org/IPutno/GetReservationResponse")]
        System.Threading.Tasks.Task<GetReservationResponse> GetReservationAsync(GetReservationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/CreatePolicy", ReplyAction="http://tempuri.org/IPutno/CreatePolicyResponse")]
        CreatePolicyResponse CreatePolicy(CreatePolicyRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/CreatePolicy", ReplyAction="http://tempuri.org/IPutno/CreatePolicyResponse")]
        System.Threading.Tasks.Task<CreatePolicyResponse> CreatePolicyAsync(CreatePolicyRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetDocumentList", ReplyAction="http://tempuri.org/IPutno/GetDocumentListResponse")]
        GetDocumentListResponse GetDocumentList(GetDocumentListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetDocumentList", ReplyAction="http://tempuri.org/IPutno/GetDocumentListResponse")]
        System.Threading.Tasks.Task<GetDocumentListResponse> GetDocumentListAsync(GetDocumentListRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetDocument", ReplyAction="http://tempuri.org/IPutno/GetDocumentResponse")]
        GetDocumentResponse GetDocument(GetDocumentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPutno/GetDocument", ReplyAction="http://tempuri.org/IPutno/GetDocumentResponse")]
        System.Threading.Tasks.Task<GetDocumentResponse> GetDocumentAsync(GetDocumentRequest request);
    }
}
