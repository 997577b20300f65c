<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DSoSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DRefCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRefSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DInvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DPartId'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DInvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvAttr'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvAddCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DComUnitName'><s:datatype dt:type='string'/></s:AttributeType>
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
<s:AttributeType name='DIsSupply'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDemDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDemType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDemType1'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DRefDocCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DAuditDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DBalQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DRscDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DRscQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DStatus'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsReplace'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DIsManual'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DExternalFlag'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>