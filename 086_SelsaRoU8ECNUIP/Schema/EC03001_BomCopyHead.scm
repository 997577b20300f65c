<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='cInvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='InvFree_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='cInvAddCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='cInvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='cInvStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='cInvUnit'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='Version'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='VersionDes'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='VersionEffDate'><s:datatype dt:type='string'/></s:AttributeType>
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
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>