/*
 * Maps a reference kind, given either as a Type or as an EnumBASRefType value, to the singleton
 * Instance of the matching reference cache. Both overloads cover the same caches and return null
 * for anything they do not list. Callers treat null as "nothing to clear or remove".
 */
using System;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BAS.UIP
{
	internal class internalRefObjConvert
	{
		/// <summary>
		/// The private constructor prevents instances; only the static methods are used.
		/// </summary>
		private internalRefObjConvert()
		{
		}

        /// <summary>
        /// 通过参照的类型获取相应的对象实例
        /// </summary>
        public static BASReferenceObject GetReferenceObject(Type enumRefType)
        {
            BASReferenceObject ret = null;
            // Each case name equals the class name of the singleton it returns, so passing typeof
            // of a cache class selects that same cache.
            switch (enumRefType.Name)
            {
                case "DepartmentRef":
                    ret = DepartmentRef.Instance;
                    break;
                case "InventoryRef":
                    ret = InventoryRef.Instance;
                    break;
                case "InvFreeRef":
                    ret = InvFreeRef.Instance;
                    break;
                case "MetricUnitRef":
                    ret = MetricUnitRef.Instance;
                    break;
                // The enum overload selects this same cache through EnumBASRefType.PartsBom, so
                // the two overloads name this kind differently.
                case "PartRef":
                    ret = PartRef.Instance;
                    break;
                case "QCheckProjectRef":
                    ret = QCheckProjectRef.Instance;
                    break;
                case "SalesOrderRef":
                    ret = SalesOrderRef.Instance;
                    break;
                case "VendorRef":
                    ret = VendorRef.Instance;
                    break;
                case "WarehouseRef":
                    ret = WarehouseRef.Instance;
                    break;
                case "WorkCenterRef":
                    ret = WorkCenterRef.Instance;
                    break;
                case "CalendarRef":
                    ret = CalendarRef.Instance;
                    break;
                case "EcnGradeRef":
                    ret = EcnGradeRef.Instance;
                    break;
                case "EcnReasonRef":
                    ret = EcnReasonRef.Instance;
                    break;
                case "ForecastRef":
                    ret = ForecastRef.Instance;
                    break;
                case "ForecastVersionRef":
                    ret = ForecastVersionRef.Instance;
                    break;
                case "MoTypeRef":
                    ret = MoTypeRef.Instance;
                    break;
                case "OperationRef":
                    ret = OperationRef.Instance;
                    break;
                case "ProLineRef":
                    ret = ProLineRef.Instance;
                    break;
                case "ResourceRef":
                    ret = ResourceRef.Instance;
                    break;
                case "SubPRoutingRef":
                    ret = SubPRoutingRef.Instance;
                    break;
                case "TimeBucketRef":
                    ret = TimeBucketRef.Instance;
                    break;
                case "TimeFenceRef":
                    ret = TimeFenceRef.Instance;
                    break;
                case "WorkShiftRef":
                    ret = WorkShiftRef.Instance;
                    break;
                case "UserDefineRef":
                    ret = UserDefineRef.Instance;
                    break;
                case "UserRef":
                    ret = UserRef.Instance;
                    break;

            }

            // Null when no case matched.
            return ret;
        }

		/// <summary>
		/// Selects the cache by enum value; any value not listed returns null, with no exception.
		/// </summary>
		public static BASReferenceObject GetReferenceObject(EnumBASRefType enumRefType)
		{
			BASReferenceObject ret=null; 
			switch(enumRefType)
			{
				case EnumBASRefType.Department:
					ret = DepartmentRef.Instance;
					break;
				case EnumBASRefType.Inventory:
					ret = InventoryRef.Instance;
					break;
				case EnumBASRefType.InvFree:
					ret = InvFreeRef.Instance;
					break;
				case EnumBASRefType.MetricUnit:
					ret = MetricUnitRef.Instance;
					break;
				// PartsBom has no cache of the same name and maps to PartRef.
				case EnumBASRefType.PartsBom:
					ret = PartRef.Instance;
					break;
				case EnumBASRefType.QCheckProject:
					ret = QCheckProjectRef.Instance;
					break;
				case EnumBASRefType.SalesOrder:
					ret = SalesOrderRef.Instance;
					break;
				case EnumBASRefType.Vendor:
					ret = VendorRef.Instance;
					break;
				case EnumBASRefType.Warehouse:
					ret = WarehouseRef.Instance;
					break;
				case EnumBASRefType.WorkCenter:
					ret = WorkCenterRef.Instance;
					break;
				case EnumBASRefType.Calendar:
					ret = CalendarRef.Instance;
					break;
				case EnumBASRefType.EcnGrade:
					ret = EcnGradeRef.Instance;
					break;
				case EnumBASRefType.EcnReason:
					ret = EcnReasonRef.Instance;
					break;
				case EnumBASRefType.Forecast:
					ret = ForecastRef.Instance;
					break;
				case EnumBASRefType.ForecastVersion:
					ret = ForecastVersionRef.Instance;
					break;
				case EnumBASRefType.MoType:
					ret = MoTypeRef.Instance;
					break;
				case EnumBASRefType.Operation:
					ret = OperationRef.Instance;
					break;
				case EnumBASRefType.ProLine:
					ret = ProLineRef.Instance;
					break;
				case EnumBASRefType.Resource:
					ret = ResourceRef.Instance;
					break;
				case EnumBASRefType.SubPRouting:
					ret = SubPRoutingRef.Instance;
					break;
				case EnumBASRefType.TimeBucket:
					ret = TimeBucketRef.Instance;
					break;
				case EnumBASRefType.TimeFence:
					ret = TimeFenceRef.Instance;
					break;
				case EnumBASRefType.WorkShift:
					ret = WorkShiftRef.Instance;
					break;
				case EnumBASRefType.UserDefine:
					ret = UserDefineRef.Instance;
					break;
				case EnumBASRefType.User:
					ret = UserRef.Instance;
					break;
			}

			// Null for enum values without a case.
			return ret;
		}
	}
}
