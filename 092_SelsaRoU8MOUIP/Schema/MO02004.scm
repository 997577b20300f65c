<s:Schema id='RowsetSchema'>
<s:ElementType name='row' content='eltOnly' rs:updatable='true'>
<s:extends type='rs:rowbase'/>
</s:ElementType>
</s:Schema>