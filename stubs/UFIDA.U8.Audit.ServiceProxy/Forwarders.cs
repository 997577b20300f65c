// Stand-in for the workflow engine's proxy assembly, which callers load by name
// ("...,UFIDA.U8.Audit.ServiceProxy"): the proxy itself stands in stubs/UFIDA.U8.Audit.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy))]
