<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DPartId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DInvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvFree_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBStrFree_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_1'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_2'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_3'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_4'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_5'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_6'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_7'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_8'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_9'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_10'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_11'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_12'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_13'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_14'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_15'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvDefine_16'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvAddCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DGroupCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DGroupName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DGroupType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvUnit'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvUnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DSubDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DBasEngineerFigNo'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DPartAttr'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>