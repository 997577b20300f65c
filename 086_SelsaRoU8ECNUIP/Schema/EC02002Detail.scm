<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:AttributeType name='DSortSeq'><s:datatype dt:type='int'/></s:AttributeType>
<s:AttributeType name='DRemark'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_22'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_23'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_24'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_25'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_26'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_27'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_28'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_29'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_30'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_31'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_32'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_33'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_34'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_35'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_36'><s:datatype dt:type='string'/></s:AttributeType>
<s:AttributeType name='DDefine_37'><s:datatype dt:type='string'/></s:AttributeType>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>