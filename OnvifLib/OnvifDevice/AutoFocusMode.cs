using System;

namespace OnvifLib.OnvifDevice
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public enum AutoFocusMode:int
    {
        AUTO,

        MANUAL,
    }
}
