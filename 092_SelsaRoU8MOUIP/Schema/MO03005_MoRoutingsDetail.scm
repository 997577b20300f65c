<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DMoId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DMoDId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DMoRoutingId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DMoRoutingDId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DDSortSeq'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DOpSeq'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DOpDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DWcCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DWcDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSubFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DVendorCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DVendorName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DVendorShortName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DReportPoint'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DAuxUnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DChangeRate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DAuxQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DStartDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDueDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DMachiningQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDeclareQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQualifiedQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefusedQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DScrapQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DFinishQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DTotRefusedQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DTotScrapQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DUnFinishQty'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>