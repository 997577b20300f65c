<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='ForecastId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='FoCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DocDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='MpsFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Version'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VersionDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VTid'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='Define_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_11'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_12'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_13'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_14'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_15'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Define_16'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='StartDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='EndDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='AverageType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ReasonCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ReasonDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CreateUser'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CreateDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='CreateTime'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ModifyUser'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ModifyDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ModifyTime'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='ActiveFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TbCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='TbDesc'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='AvgRounded'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>