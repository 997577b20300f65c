<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DDocCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDocSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DDocType'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvCode'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvStd'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DInvAttr'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DComUnitName'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DQty'><s:datatype dt:type='number'/></s:AttributeType>
<s:AttributeType name='DAuditDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDemDate'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DStatus'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DReplaceFlag'><s:datatype dt:type='string'/></s:AttributeType>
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
<s:AttributeType name='editprop'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>