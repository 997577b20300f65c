using System.Reflection;
using UFIDA.U8.UAP.Attributes;

[assembly: AssemblyProduct("u8plus2.0管理平台")]
[assembly: AssemblyCompany("星河科技")]
[assembly: AssemblyCopyright("Copyright © 星河科技 1998-2099")]
[assembly: AssemblyTrademark("u8plus2.0的商标")]
[assembly: AssemblyCulture("")]		
[assembly: AssemblyVersion("2.1.0.0")]
[assembly: AssemblyFileVersion("2.1.0.0")]
[assembly: global::UFIDA.U8.UAP.Attributes.U8CustAssemblyAttribute(RegisterType.SingleRegType)]
[assembly: global::UFIDA.U8.UAP.Attributes.U8CustRegIDAttribute("fa92ab1d-4184-4b48-ac91-c3fc1932103c")]
[assembly: global::UFIDA.U8.UAP.Attributes.U8CustPermissionsAttribute("UFIDA.U8.UAP.Voucher.webdesign.voucherdesign.Help.ProjectCollection")]
[assembly: global::UFIDA.U8.UAP.Attributes.U8CustPermissionsAttribute("UFIDA.U8.UAP.Voucher.webdesign.voucherdesign.Help.U8DesignerProductCollection")]
[assembly: global::UFIDA.U8.UAP.Attributes.U8CustPermissionsAttribute("UFIDA.U8.UAP.Voucher.webdesign.voucherdesign.Help.BusinessService")]
