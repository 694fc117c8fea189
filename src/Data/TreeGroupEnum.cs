#pragma warning disable 1591

namespace HauRueck.Data
{
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.38968")]
    [System.SerializableAttribute()]
    public enum TreeGroupEnum {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Broadleaf,
        
        /// <remarks/>
        Conifer,
    }
}

#pragma warning restore 1591
