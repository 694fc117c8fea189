#pragma warning disable 1591

namespace HauRueck.Data
{
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.38968")]
    [System.SerializableAttribute()]
    public enum PhoneConnectionEnum {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Fixed,
        
        /// <remarks/>
        Mobile,
        
        /// <remarks/>
        Service,
        
        /// <remarks/>
        TollFree,
    }
}

#pragma warning restore 1591
