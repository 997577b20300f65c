/*
 * Registers an HTTP client remoting channel named BizDAEChannel with a binary client formatter,
 * guarded by a static flag, and returns that channel looked up by name.
 */
using System.Collections;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// Summary description for RemotingChannelUtil.
	/// </summary>
	public class RemotingChannelUtil
	{
		#region StaticField
		static private bool BeRegisted = false;
		#endregion

		#region 构造函数和相关方法

		static public IChannel RegisterChannel()
		{
			if(!BeRegisted)
			{
				Hashtable httpProps = new Hashtable();
				httpProps["name"] = "BizDAEChannel";
				httpProps["port"] = 0;
				BinaryClientFormatterSinkProvider sinkProvider = new BinaryClientFormatterSinkProvider();
				HttpClientChannel channel = new HttpClientChannel(httpProps,sinkProvider);
				ChannelServices.RegisterChannel(channel);
				BeRegisted = true;
			}
			// Once the flag is set, later calls skip registration and return the already
			// registered channel by name.
			return ChannelServices.GetChannel("BizDAEChannel");
		}
		#endregion //构造函数和相关方法
	}
}
