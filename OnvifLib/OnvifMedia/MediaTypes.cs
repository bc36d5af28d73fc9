// Data types of the ONVIF schema (http://www.onvif.org/ver10/schema), with only the members this
// library reads or writes. Their elements carry no Order: the serializer then takes each element
// by name whatever a camera puts between them, and writes them in the order declared here, which
// is the schema's.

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
        [System.Xml.Serialization.XmlAnyElementAttribute()]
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
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable")]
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
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable")]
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
        [System.Xml.Serialization.XmlElementAttribute("Mpeg4ProfilesSupported")]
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
        [System.Xml.Serialization.XmlElementAttribute("ResolutionsAvailable")]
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
        [System.Xml.Serialization.XmlElementAttribute("H264ProfilesSupported")]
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
