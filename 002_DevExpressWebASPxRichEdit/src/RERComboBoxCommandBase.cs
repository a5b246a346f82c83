/*
 * Serves as the base for rich-edit ribbon combo boxes. Subclasses supply a client command and
 * defaults for text, tooltip, items, group, access key and CSS class, and each Get override
 * prefers a value set on the item over these defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public abstract class RERComboBoxCommandBase : RibbonComboBoxItem, IRibbonInternalItem {
		protected abstract RichEditClientCommand Command { get; }
		protected virtual string DefaultText { get { return String.Empty; } }
		protected virtual string DefaultToolTip { get { return String.Empty; } }
		protected virtual ListEditItemCollection DefaultItems { get { return null; } }
		protected virtual string DefaultGroupName { get { return String.Empty; } }
		protected virtual string DefaultAccessKey { get { return String.Empty; } }
		protected virtual string DefaultCssClass { get { return "dxreRibbonCBMiddle"; } }

		[Browsable(false)]
		public override string Name { get { return base.Name; } set { base.Name = value; } }
		/// <summary>
		/// Reads the virtual DefaultCssClass during construction, so an override runs before the
		/// derived constructor body and must not rely on that class's fields.
		/// </summary>
		public RERComboBoxCommandBase() {
			PropertiesComboBox.ValueType = typeof(int);
			CssClass = DefaultCssClass;
		}
		/// <summary>
		/// Adds DefaultItems only when it is non-null and non-empty. The property is read again for
		/// AddRange, so an override that builds a new list on each read builds it twice.
		/// </summary>
		public void FillItems() {
			if(DefaultItems != null && DefaultItems.Count > 0)
				Items.AddRange(DefaultItems);
		}
		protected override string GetSubGroupName() {
			if(!String.IsNullOrEmpty(SubGroupName))
				return base.GetSubGroupName();
			return DefaultGroupName;
		}
		protected override string GetToolTip() {
			if(!String.IsNullOrEmpty(ToolTip))
				return base.GetToolTip();
			return DefaultToolTip.Trim();
		}
		/// <summary>
		/// Without an explicit Name, the item is named by the integer value of Command, written as
		/// text.
		/// </summary>
		protected override string GetName() {
			if(!String.IsNullOrEmpty(Name))
				return base.GetName();
			return ((int)Command).ToString();
		}
		protected override string GetAccessKey() {
			if(!String.IsNullOrEmpty(AccessKey))
				return base.GetAccessKey();
			return DefaultAccessKey;
		}
	}
}
