namespace OnvifLib.OnvifMedia {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PTZConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AudioEncoderConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AudioSourceConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoEncoderConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VideoSourceConfiguration))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class ConfigurationEntity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private int useCountField;
        
        private string tokenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int UseCount {
            get {
                return this.useCountField;
            }
            set {
                this.useCountField = value;
                this.RaisePropertyChanged("UseCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
                this.RaisePropertyChanged("token");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoSourceConfiguration : ConfigurationEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioSourceConfiguration : ConfigurationEntity {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class AudioEncoderConfiguration : ConfigurationEntity {
        
        private AudioEncoding encodingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AudioEncoding Encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
                this.RaisePropertyChanged("Encoding");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum AudioEncoding {
        
        /// <remarks/>
        G711,
        
        /// <remarks/>
        G726,
        
        /// <remarks/>
        AAC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfiguration : ConfigurationEntity {
        
        private string defaultContinuousPanTiltVelocitySpaceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DefaultContinuousPanTiltVelocitySpace {
            get {
                return this.defaultContinuousPanTiltVelocitySpaceField;
            }
            set {
                this.defaultContinuousPanTiltVelocitySpaceField = value;
                this.RaisePropertyChanged("DefaultContinuousPanTiltVelocitySpace");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderConfiguration : ConfigurationEntity {
        
        private VideoEncoding encodingField;
        
        private VideoResolution resolutionField;
        
        private float qualityField;
        
        private VideoRateControl rateControlField;
        
        private Mpeg4Configuration mPEG4Field;
        
        private H264Configuration h264Field;
        
        private MulticastConfiguration multicastField;
        
        private string sessionTimeoutField;
        
        private System.Xml.XmlElement[] anyField;
        
        private bool guaranteedFrameRateField;
        
        private bool guaranteedFrameRateFieldSpecified;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VideoEncoding Encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
                this.RaisePropertyChanged("Encoding");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoResolution Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
                this.RaisePropertyChanged("Resolution");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float Quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
                this.RaisePropertyChanged("Quality");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VideoRateControl RateControl {
            get {
                return this.rateControlField;
            }
            set {
                this.rateControlField = value;
                this.RaisePropertyChanged("RateControl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Mpeg4Configuration MPEG4 {
            get {
                return this.mPEG4Field;
            }
            set {
                this.mPEG4Field = value;
                this.RaisePropertyChanged("MPEG4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public H264Configuration H264 {
            get {
                return this.h264Field;
            }
            set {
                this.h264Field = value;
                this.RaisePropertyChanged("H264");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public MulticastConfiguration Multicast {
            get {
                return this.multicastField;
            }
            set {
                this.multicastField = value;
                this.RaisePropertyChanged("Multicast");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SessionTimeout {
            get {
                return this.sessionTimeoutField;
            }
            set {
                this.sessionTimeoutField = value;
                this.RaisePropertyChanged("SessionTimeout");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=8)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GuaranteedFrameRate {
            get {
                return this.guaranteedFrameRateField;
            }
            set {
                this.guaranteedFrameRateField = value;
                this.RaisePropertyChanged("GuaranteedFrameRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GuaranteedFrameRateSpecified {
            get {
                return this.guaranteedFrameRateFieldSpecified;
            }
            set {
                this.guaranteedFrameRateFieldSpecified = value;
                this.RaisePropertyChanged("GuaranteedFrameRateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum VideoEncoding {
        
        /// <remarks/>
        JPEG,
        
        /// <remarks/>
        MPEG4,
        
        /// <remarks/>
        H264,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoResolution : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int widthField;
        
        private int heightField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("Width");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.RaisePropertyChanged("Height");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoRateControl : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int frameRateLimitField;
        
        private int encodingIntervalField;
        
        private int bitrateLimitField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int FrameRateLimit {
            get {
                return this.frameRateLimitField;
            }
            set {
                this.frameRateLimitField = value;
                this.RaisePropertyChanged("FrameRateLimit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int EncodingInterval {
            get {
                return this.encodingIntervalField;
            }
            set {
                this.encodingIntervalField = value;
                this.RaisePropertyChanged("EncodingInterval");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int BitrateLimit {
            get {
                return this.bitrateLimitField;
            }
            set {
                this.bitrateLimitField = value;
                this.RaisePropertyChanged("BitrateLimit");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Mpeg4Configuration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int govLengthField;
        
        private Mpeg4Profile mpeg4ProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int GovLength {
            get {
                return this.govLengthField;
            }
            set {
                this.govLengthField = value;
                this.RaisePropertyChanged("GovLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Mpeg4Profile Mpeg4Profile {
            get {
                return this.mpeg4ProfileField;
            }
            set {
                this.mpeg4ProfileField = value;
                this.RaisePropertyChanged("Mpeg4Profile");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum Mpeg4Profile {
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        ASP,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class H264Configuration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int govLengthField;
        
        private H264Profile h264ProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int GovLength {
            get {
                return this.govLengthField;
            }
            set {
                this.govLengthField = value;
                this.RaisePropertyChanged("GovLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public H264Profile H264Profile {
            get {
                return this.h264ProfileField;
            }
            set {
                this.h264ProfileField = value;
                this.RaisePropertyChanged("H264Profile");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum H264Profile {
        
        /// <remarks/>
        Baseline,
        
        /// <remarks/>
        Main,
        
        /// <remarks/>
        Extended,
        
        /// <remarks/>
        High,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class MulticastConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IPAddress addressField;
        
        private int portField;
        
        private int tTLField;
        
        private bool autoStartField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IPAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
                this.RaisePropertyChanged("Address");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
                this.RaisePropertyChanged("Port");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int TTL {
            get {
                return this.tTLField;
            }
            set {
                this.tTLField = value;
                this.RaisePropertyChanged("TTL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AutoStart {
            get {
                return this.autoStartField;
            }
            set {
                this.autoStartField = value;
                this.RaisePropertyChanged("AutoStart");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IPAddress : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IPType typeField;
        
        private string iPv4AddressField;
        
        private string iPv6AddressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IPType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IPv4Address {
            get {
                return this.iPv4AddressField;
            }
            set {
                this.iPv4AddressField = value;
                this.RaisePropertyChanged("IPv4Address");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IPv6Address {
            get {
                return this.iPv6AddressField;
            }
            set {
                this.iPv6AddressField = value;
                this.RaisePropertyChanged("IPv6Address");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public enum IPType {
        
        /// <remarks/>
        IPv4,
        
        /// <remarks/>
        IPv6,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Profile : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private VideoSourceConfiguration videoSourceConfigurationField;
        
        private AudioSourceConfiguration audioSourceConfigurationField;
        
        private VideoEncoderConfiguration videoEncoderConfigurationField;
        
        private AudioEncoderConfiguration audioEncoderConfigurationField;
        
        private PTZConfiguration pTZConfigurationField;
        
        private string tokenField;
        
        private bool fixedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VideoSourceConfiguration VideoSourceConfiguration {
            get {
                return this.videoSourceConfigurationField;
            }
            set {
                this.videoSourceConfigurationField = value;
                this.RaisePropertyChanged("VideoSourceConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AudioSourceConfiguration AudioSourceConfiguration {
            get {
                return this.audioSourceConfigurationField;
            }
            set {
                this.audioSourceConfigurationField = value;
                this.RaisePropertyChanged("AudioSourceConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VideoEncoderConfiguration VideoEncoderConfiguration {
            get {
                return this.videoEncoderConfigurationField;
            }
            set {
                this.videoEncoderConfigurationField = value;
                this.RaisePropertyChanged("VideoEncoderConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AudioEncoderConfiguration AudioEncoderConfiguration {
            get {
                return this.audioEncoderConfigurationField;
            }
            set {
                this.audioEncoderConfigurationField = value;
                this.RaisePropertyChanged("AudioEncoderConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PTZConfiguration PTZConfiguration {
            get {
                return this.pTZConfigurationField;
            }
            set {
                this.pTZConfigurationField = value;
                this.RaisePropertyChanged("PTZConfiguration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
                this.RaisePropertyChanged("token");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool @fixed {
            get {
                return this.fixedField;
            }
            set {
                this.fixedField = value;
                this.RaisePropertyChanged("fixed");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderConfigurationOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FloatRange qualityRangeField;
        
        private JpegOptions jPEGField;
        
        private Mpeg4Options mPEG4Field;
        
        private H264Options h264Field;
        
        private VideoEncoderOptionsExtension extensionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FloatRange QualityRange {
            get {
                return this.qualityRangeField;
            }
            set {
                this.qualityRangeField = value;
                this.RaisePropertyChanged("QualityRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public JpegOptions JPEG {
            get {
                return this.jPEGField;
            }
            set {
                this.jPEGField = value;
                this.RaisePropertyChanged("JPEG");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Mpeg4Options MPEG4 {
            get {
                return this.mPEG4Field;
            }
            set {
                this.mPEG4Field = value;
                this.RaisePropertyChanged("MPEG4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public H264Options H264 {
            get {
                return this.h264Field;
            }
            set {
                this.h264Field = value;
                this.RaisePropertyChanged("H264");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VideoEncoderOptionsExtension Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class FloatRange : object, System.ComponentModel.INotifyPropertyChanged {
        
        private float minField;
        
        private float maxField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
                this.RaisePropertyChanged("Min");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
                this.RaisePropertyChanged("Max");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class IntRange : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int minField;
        
        private int maxField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
                this.RaisePropertyChanged("Min");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
                this.RaisePropertyChanged("Max");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JpegOptions2))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class JpegOptions : object, System.ComponentModel.INotifyPropertyChanged {
        
        private VideoResolution[] resolutionsAvailableField;
        
        private IntRange frameRateRangeField;
        
        private IntRange encodingIntervalRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable", Order=0)]
        public VideoResolution[] ResolutionsAvailable {
            get {
                return this.resolutionsAvailableField;
            }
            set {
                this.resolutionsAvailableField = value;
                this.RaisePropertyChanged("ResolutionsAvailable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRange FrameRateRange {
            get {
                return this.frameRateRangeField;
            }
            set {
                this.frameRateRangeField = value;
                this.RaisePropertyChanged("FrameRateRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IntRange EncodingIntervalRange {
            get {
                return this.encodingIntervalRangeField;
            }
            set {
                this.encodingIntervalRangeField = value;
                this.RaisePropertyChanged("EncodingIntervalRange");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Mpeg4Options2))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Mpeg4Options : object, System.ComponentModel.INotifyPropertyChanged {
        
        private VideoResolution[] resolutionsAvailableField;
        
        private IntRange govLengthRangeField;
        
        private IntRange frameRateRangeField;
        
        private IntRange encodingIntervalRangeField;
        
        private Mpeg4Profile[] mpeg4ProfilesSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable", Order=0)]
        public VideoResolution[] ResolutionsAvailable {
            get {
                return this.resolutionsAvailableField;
            }
            set {
                this.resolutionsAvailableField = value;
                this.RaisePropertyChanged("ResolutionsAvailable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRange GovLengthRange {
            get {
                return this.govLengthRangeField;
            }
            set {
                this.govLengthRangeField = value;
                this.RaisePropertyChanged("GovLengthRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IntRange FrameRateRange {
            get {
                return this.frameRateRangeField;
            }
            set {
                this.frameRateRangeField = value;
                this.RaisePropertyChanged("FrameRateRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IntRange EncodingIntervalRange {
            get {
                return this.encodingIntervalRangeField;
            }
            set {
                this.encodingIntervalRangeField = value;
                this.RaisePropertyChanged("EncodingIntervalRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mpeg4ProfilesSupported", Order=4)]
        public Mpeg4Profile[] Mpeg4ProfilesSupported {
            get {
                return this.mpeg4ProfilesSupportedField;
            }
            set {
                this.mpeg4ProfilesSupportedField = value;
                this.RaisePropertyChanged("Mpeg4ProfilesSupported");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(H264Options2))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class H264Options : object, System.ComponentModel.INotifyPropertyChanged {
        
        private VideoResolution[] resolutionsAvailableField;
        
        private IntRange govLengthRangeField;
        
        private IntRange frameRateRangeField;
        
        private IntRange encodingIntervalRangeField;
        
        private H264Profile[] h264ProfilesSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable", Order=0)]
        public VideoResolution[] ResolutionsAvailable {
            get {
                return this.resolutionsAvailableField;
            }
            set {
                this.resolutionsAvailableField = value;
                this.RaisePropertyChanged("ResolutionsAvailable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntRange GovLengthRange {
            get {
                return this.govLengthRangeField;
            }
            set {
                this.govLengthRangeField = value;
                this.RaisePropertyChanged("GovLengthRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IntRange FrameRateRange {
            get {
                return this.frameRateRangeField;
            }
            set {
                this.frameRateRangeField = value;
                this.RaisePropertyChanged("FrameRateRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IntRange EncodingIntervalRange {
            get {
                return this.encodingIntervalRangeField;
            }
            set {
                this.encodingIntervalRangeField = value;
                this.RaisePropertyChanged("EncodingIntervalRange");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("H264ProfilesSupported", Order=4)]
        public H264Profile[] H264ProfilesSupported {
            get {
                return this.h264ProfilesSupportedField;
            }
            set {
                this.h264ProfilesSupportedField = value;
                this.RaisePropertyChanged("H264ProfilesSupported");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class VideoEncoderOptionsExtension : object, System.ComponentModel.INotifyPropertyChanged {
        
        private JpegOptions2 jPEGField;
        
        private Mpeg4Options2 mPEG4Field;
        
        private H264Options2 h264Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JpegOptions2 JPEG {
            get {
                return this.jPEGField;
            }
            set {
                this.jPEGField = value;
                this.RaisePropertyChanged("JPEG");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Mpeg4Options2 MPEG4 {
            get {
                return this.mPEG4Field;
            }
            set {
                this.mPEG4Field = value;
                this.RaisePropertyChanged("MPEG4");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public H264Options2 H264 {
            get {
                return this.h264Field;
            }
            set {
                this.h264Field = value;
                this.RaisePropertyChanged("H264");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class JpegOptions2 : JpegOptions {
        
        private IntRange bitrateRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IntRange BitrateRange {
            get {
                return this.bitrateRangeField;
            }
            set {
                this.bitrateRangeField = value;
                this.RaisePropertyChanged("BitrateRange");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class Mpeg4Options2 : Mpeg4Options {
        
        private IntRange bitrateRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IntRange BitrateRange {
            get {
                return this.bitrateRangeField;
            }
            set {
                this.bitrateRangeField = value;
                this.RaisePropertyChanged("BitrateRange");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class H264Options2 : H264Options {
        
        private IntRange bitrateRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IntRange BitrateRange {
            get {
                return this.bitrateRangeField;
            }
            set {
                this.bitrateRangeField = value;
                this.RaisePropertyChanged("BitrateRange");
            }
        }
    }
}
