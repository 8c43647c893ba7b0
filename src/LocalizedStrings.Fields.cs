using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using Microsoft.Phone.Controls;



[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Field is a resource holder and therefor fine.")]
internal sealed partial class LocalizedStrings
{
    #region Private Members


    
    static ResourceManager resourceMan;

    static CultureInfo resourceCulture;



    #endregion Private Members





    internal LocalizedStrings()
    {

    }
}
