/*
 * Reads physical memory figures in MB through kernel32's GlobalMemoryStatus, which fills the
 * sequential MEMORY_INFO struct passed by reference. FreeMemory compares free memory with total
 * memory and forces a garbage collection when it is low. It logs the available memory before and
 * after. GCCollect always collects and logs the managed heap size around the collection.
 * ReleaseComObject hands back the count from Marshal.ReleaseComObject.
 */
using System;
using System.Runtime.InteropServices;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
	// 内存管理类
  public class MemoryManager
	{
		//内存参数定义
		public struct MEMORY_INFO
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public uint dwTotalPhys;
			public uint dwAvailPhys;
			public uint dwTotalPageFile;
			public uint dwAvailPageFile;
			public uint dwTotalVirtual;
			public uint dwAvailVirtual;
		}		

		//调用kernel32的GlobalMemoryStatus方法			
		[DllImport("kernel32")]
		public static extern void GlobalMemoryStatus ( ref MEMORY_INFO meminfo );

		/// <summary>
		/// 获得系统物理内存 M
		/// </summary>
		private static int GetTotalMemory()
		{
			MEMORY_INFO meminfo;
			//初始化				
			meminfo = new MEMORY_INFO();
			
			GlobalMemoryStatus ( ref meminfo );
			// Two integer divisions turn bytes into MB, so 2147483648 bytes gives 2048.
			return (int)(meminfo.dwTotalPhys/1024/1024);
		}

		/// <summary>
		/// 获得 系统当前可用物理内存 M
		/// </summary>
		public static int GetAvailMemory()
		{
			//声明结构				
			MEMORY_INFO meminfo;
			//初始化				
			meminfo = new MEMORY_INFO();
			
			GlobalMemoryStatus ( ref meminfo );
			return (int)(meminfo.dwAvailPhys/1024/1024);
		}


		/// <summary>
		/// 释放内存
		/// </summary>
		public static void FreeMemory()
		{
			long lAvailMemory = GetAvailMemory();
			// Collects only when less than half of physical memory is free. With 4096 MB in total,
			// 1500 MB free triggers a collection and 2500 MB does not.
			if (lAvailMemory < GetTotalMemory()*0.5)
			{
				LogFile.WriteLog("释放内存开始，释放前可用内存："+lAvailMemory.ToString()+"MB");
				System.GC.Collect();//强制对所有生成进行即时垃圾回收
				LogFile.WriteLog("释放内存结束，释放后可用内存："+System.Convert.ToString(GetAvailMemory())+"MB");
			}
		}

    /// <summary>
    ///  垃圾回收函数
    ///  某些界面使用缓存数据包时，强制垃圾回收；
    /// </summary>
    public static void GCCollect()
    {
      LogFile.WriteLog("Memory used before collection: " + GC.GetTotalMemory(false));
      GC.Collect();
      // GetTotalMemory(true) waits for collection before it reports, so this figure follows a
      // further collection.
      LogFile.WriteLog("Memory used after full collection: " + GC.GetTotalMemory(true)); 
    }

    /// <summary>
    /// 释放COM对象
    /// </summary>
    /// <param name="o">COM Object</param>
    /// <returns>reference count</returns>
    public static int ReleaseComObject(object o)
    {
      // Returns the reference count left on the COM wrapper after this release.
      int i = System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
      // Assigning null here changes only this method's parameter, not the caller's variable.
      o = null;
      return i;
    }
	}
}
