// Data types of the ONVIF schema (http://www.onvif.org/ver10/schema), with only the members this
// library reads or writes. Their elements carry no Order: the serializer then takes each element
// by name whatever a camera puts between them, and writes them in the order declared here, which
// is the schema's.

namespace OnvifLib.OnvifPtz {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schema")]
    public partial class PTZConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private int useCountField;
        
        private string defaultContinuousPanTiltVelocitySpaceField;
        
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
        public string DefaultContinuousPanTiltVelocitySpace {
            get {
                return this.defaultContinuousPanTiltVelocitySpaceField;
            }
            set {
                this.defaultContinuousPanTiltVelocitySpaceField = value;
                this.RaisePropertyChanged("DefaultContinuousPanTiltVelocitySpace");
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
}
