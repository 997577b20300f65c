// Stand-in for the transaction service assembly, which callers load by name
// ("...,UFIDA.U8.Framework.LTM.Service"): the service itself stands in stubs/UFIDA.U8.Audit.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(UFIDA.U8.Framework.LTM.Service.UFLTMService))]
