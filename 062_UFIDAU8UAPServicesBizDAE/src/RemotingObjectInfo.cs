/*
 * Describes where a remote object lives, using protocol, server, port and object URI. ToString
 * turns those into a URL, leaving the port out when it is not positive. Parse fills all four
 * fields from a URL through RegexUtil and throws if the text cannot be parsed.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// RemotingObjectInfo 的摘要说明。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.RemotingObjectInfo")]    
	[Guid("75342233-5CFA-4721-A5E3-CBD283E0C1FC")]
	public class RemotingObjectInfo
	{
        private string _serverName;
        private string _netProtocal;
        private int _port;
        private string _objectUri;

        public string ServerName
        {
            get{return _serverName;}
            set{_serverName=value;}
        }

        public string NetProtocal
        {
            get{return _netProtocal;}
            set{_netProtocal=value;}
        }

        public int Port
        {
            get{return _port;}
            set{_port=value;}
        }

        public string ObjectUri
        {
            get{return _objectUri;}
            set{_objectUri=value;}
        }

        /// <summary>
        /// Defaults are http on localhost, with port -1 meaning none and an empty URI.
        /// </summary>
        public RemotingObjectInfo()
        {
            this.ServerName ="localhost";
            Port=-1;
            this.ObjectUri="";
            NetProtocal="http";
        }

        public RemotingObjectInfo(string objectUri):this()
        {
            this.ObjectUri=objectUri;
        }

        public RemotingObjectInfo(string serverName,string netProtocal,int port,string objectUri)
        {
            this.ServerName=serverName;
            this.Port=port;
            this.ObjectUri=objectUri;
            this.NetProtocal=netProtocal;
        }

        public override string ToString()
        {
            if(Port>0)
            {
                return string.Format("{0}://{1}:{2}/{3}",NetProtocal,ServerName,Port,ObjectUri);
            }
            return string.Format("{0}://{1}/{2}",NetProtocal,ServerName,ObjectUri);
        }

        public void Parse(string urlInfo)
        {       
            RegexUtil ru=new RegexUtil();
            RemotingObjectInfo roi=ru.ParseRemotingObjectUrl(urlInfo);
            // A null result from the parser means the text did not match, and no field is changed
            // in that case.
            if(roi==null)
            {
                throw new System.Exception("UrlInfos is invalid!");
            }
            // All four fields are replaced together, so no value from before the parse remains.
            this.Port=roi.Port;
            this.NetProtocal=roi.NetProtocal;
            this.ServerName=roi.ServerName;
            this.ObjectUri=roi.ObjectUri;
        }
	}
}
