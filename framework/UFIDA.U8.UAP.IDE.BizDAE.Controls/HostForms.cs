using System;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 实体窗体: a new or a stored entity in an EntityCtrl, whose Save stores it and closes the form with OK.
	/// </summary>
	public class EntityForm : Form
	{
		private Entity _entity;

		/// <summary>新建: a new entity of the current project under the sub-product.</summary>
		public EntityForm(string newEntityID, string subNo)
			: this(new Entity(newEntityID, BizDAEContext.Current.ProjectID, subNo, "", ""), "新建实体:")
		{
		}

		/// <summary>修改: the stored entity; throws when it is gone.</summary>
		public EntityForm(string entityID)
			: this(BizDAEContext.Current.ConfigProxy.GetEntity(entityID), "修改实体:")
		{
		}

		private EntityForm(Entity entity, string caption)
		{
			if (entity == null)
				throw new Exception("实体不存在，可能已经被删除！");
			_entity = entity;
			Text = caption + entity.MetaID;
			ClientSize = new Size(678, 477);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			EntityCtrl ctrl = new EntityCtrl(entity);
			ctrl.Dock = DockStyle.Fill;
			Controls.Add(ctrl);
		}

		public Entity GetUpdatedEntity()
		{
			return _entity;
		}
	}

	/// <summary>
	/// 实体关系查询窗体: an entity-relation query in an ERQueryCtrl, with the control's OK and Cancel.
	/// </summary>
	public class ERQueryForm : Form
	{
		private ERQueryCtrl queryCtrl;

		public ERQueryForm(ERQuerySetting query)
		{
			Text = "实体关系查询:" + query.Name;
			ClientSize = new Size(670, 467);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			queryCtrl = new ERQueryCtrl();
			queryCtrl.Dock = DockStyle.Fill;
			queryCtrl.btnOk.Visible = true;
			queryCtrl.btnCancel.Visible = true;
			Controls.Add(queryCtrl);
			queryCtrl.Query = query;
			queryCtrl.ShowQuerySetting();
		}

		public ERQuerySetting Query
		{
			get { return queryCtrl.Query; }
		}
	}
}
