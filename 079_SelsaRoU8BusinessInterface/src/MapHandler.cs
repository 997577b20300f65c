/*
 * Copies values between mapped parameters of two APIs, converting each value with the parameter
 * handlers chosen by the parameters' type names. A pair is skipped without error when either
 * parameter is missing from its API.
 */
using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[ProgId("SelsaRo.U8.Business.Interface.MapHandler")]
	[Guid("8D931BC9-A9AF-4295-87FB-DB13FB4690C1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MapHandler:IMapHandler
	{
		public MapHandler()
		{
		}

		#region IMapHandler 成员

		public void Transform(IMap map, ref IBizAPI newAPI, ref IBizAPI oldAPI,bool oldToNew)
		{
			for(int i=0;i<map.ParameterMaps.Count;i++)
			{
				IParameterMap parameterMap=map.ParameterMaps[i];
				if(newAPI.Parameters.Contains(parameterMap.NewParameterName)==false)
					continue;
				IAPIParameter newParam=newAPI.Parameters[parameterMap.NewParameterName];

				if(oldAPI.Parameters.Contains(parameterMap.OldParameterName)==false)
					continue;
				IAPIParameter oldParam=oldAPI.Parameters[parameterMap.OldParameterName];
				// When oldToNew is true the old parameter's value goes into the new one; when
				// false it goes the other way.
				if(oldToNew)
				{
					ParamConvert(ref oldParam,ref newParam);
				}
				else
				{
					ParamConvert(ref  newParam,ref oldParam);
				}
			}
		}

		private void ParamConvert(ref IAPIParameter frmParam,ref IAPIParameter toParam)
		{
			IAPIParameterHandler frmHandler=null;
			IAPIParameterHandler toHandler=null;
			Type frmType=null;
			Type toType=null;
			// Each side's handler comes from its own API's registration unit. A blank type leaves
			// that side untyped, while an unknown type throws NotSupportedException.
			if(frmParam.Type!=null && frmParam.Type.Trim()!="")
			{
				frmHandler=frmParam.API.Adapter.RegUnit.GetParameterHandler(frmParam.Type);
				if(frmHandler==null)
					throw new NotSupportedException("APIParameterType:"+frmParam.Type+" is invalid!");
				frmType=frmHandler.GetType(frmParam.Type);
				if(frmType==null)
					throw new NotSupportedException("APIParameterType:"+frmParam.Type+" is invalid!");
			}
			if(toParam.Type!=null && toParam.Type.Trim()!="")
			{
				toHandler=toParam.API.Adapter.RegUnit.GetParameterHandler(toParam.Type);
				if(toHandler==null)
					throw new NotSupportedException("APIParameterType:"+toParam.Type+" is invalid!");
				toType=toHandler.GetType(toParam.Type);
				if(toType==null)
					throw new NotSupportedException("APIParameterType:"+toParam.Type+" is invalid!");
			}
			// Two untyped parameters copy the raw value. One typed and one untyped throws.
			if(frmType==null && toType==null)
			{
				toParam.SetValue(frmParam.GetValue());
				return;
			}
			if(frmType==null || toType==null)
				throw new NotSupportedException("MapHandler can'nt convert APIParameter from "+frmParam.Type+" to "+toParam.Type+" !");
			// The source handler is asked first and the target handler only if the source refuses.
			// For example, BaseType.Int32 to BaseType.String: BeSupport(int, string) is true, and
			// ConvertTo turns 5 into "5".
			if(frmHandler.BeSupport(frmType,toType))
			{
				toParam.SetValue(frmHandler.ConvertTo(frmParam.GetValue(),toType));
				return;
			}
			if(toHandler.BeSupport(frmType,toType))
			{
				toParam.SetValue(toHandler.ConvertTo(frmParam.GetValue(),toType));
				return;
			}
			throw new NotSupportedException("MapHandler can'nt convert APIParameter from "+frmParam.Type+" to "+toParam.Type+" !");
		}

		#endregion
	}
}
