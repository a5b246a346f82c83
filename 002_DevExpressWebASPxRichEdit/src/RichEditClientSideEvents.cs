/*
 * Exposes the control's client-side event handlers as string properties that markup and designers
 * can set. Every property reads and writes its value through GetEventHandler and SetEventHandler,
 * keyed by the event name, and AddEventNames lists the same names after the base class's own. The
 * getter, the setter and the name list share one string literal, so renaming an event or adding
 * one has to change all three places together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditClientSideEvents : CallbackClientSideEventsBase {
		/// <summary>
		/// The same attributes sit on every property. NotifyParentProperty marks the owning
		/// property as changed in the designer. DefaultValue("") makes an empty handler count as
		/// the default, so it is not persisted. Localizable(false) keeps the value out of
		/// localization resources. Editor names the designer editor by an assembly-qualified type
		/// string, which must still resolve at design time.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsCustomCommandExecuted")]
		public string CustomCommandExecuted {
			// Reads the handler stored under the key "CustomCommandExecuted", which must match the
			// entry added in AddEventNames.
			get { return GetEventHandler("CustomCommandExecuted"); }
			// Stores the value under the same key the getter reads, so the two stay paired.
			set { SetEventHandler("CustomCommandExecuted", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsBeginSynchronization")]
		public string BeginSynchronization {
			// Keyed by "BeginSynchronization", which AddEventNames registers second, right after
			// CustomCommandExecuted.
			get { return GetEventHandler("BeginSynchronization"); }
			set { SetEventHandler("BeginSynchronization", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsEndSynchronization")]
		public string EndSynchronization {
			// Keyed by "EndSynchronization", which sits beside BeginSynchronization both here and
			// in the name list.
			get { return GetEventHandler("EndSynchronization"); }
			set { SetEventHandler("EndSynchronization", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsDocumentChanged")]
		public string DocumentChanged {
			// Keyed by "DocumentChanged". The name list adds it after DocumentLoaded, the reverse
			// of the order of the properties here.
			get { return GetEventHandler("DocumentChanged"); }
			set { SetEventHandler("DocumentChanged", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsDocumentLoaded")]
		public string DocumentLoaded {
			// Keyed by "DocumentLoaded", whose name goes into the list before DocumentChanged.
			get { return GetEventHandler("DocumentLoaded"); }
			set { SetEventHandler("DocumentLoaded", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsActiveSubDocumentChanged")]
		public string ActiveSubDocumentChanged {
			// Keyed by "ActiveSubDocumentChanged". The getter and the setter share this key and
			// keep no other state in this class.
			get { return GetEventHandler("ActiveSubDocumentChanged"); }
			set { SetEventHandler("ActiveSubDocumentChanged", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsPointerDown")]
		public string PointerDown {
			// Keyed by "PointerDown". As with every handler here, the value passes through as a
			// plain string and this class does not parse or check it.
			get { return GetEventHandler("PointerDown"); }
			set { SetEventHandler("PointerDown", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsPointerUp")]
		public string PointerUp {
			// Keyed by "PointerUp", which is registered right after PointerDown.
			get { return GetEventHandler("PointerUp"); }
			set { SetEventHandler("PointerUp", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsKeyDown")]
		public string KeyDown {
			// Keyed by "KeyDown". In AddEventNames it follows HyperlinkClick rather than
			// PointerUp, because the order of the list differs from the order of the properties.
			get { return GetEventHandler("KeyDown"); }
			set { SetEventHandler("KeyDown", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsKeyUp")]
		public string KeyUp {
			// Keyed by "KeyUp", which is paired with KeyDown in both places.
			get { return GetEventHandler("KeyUp"); }
			set { SetEventHandler("KeyUp", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsContentInserted")]
		public string ContentInserted {
			// Keyed by "ContentInserted". ContentRemoved follows it in the name list as well.
			get { return GetEventHandler("ContentInserted"); }
			set { SetEventHandler("ContentInserted", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsContentRemoved")]
		public string ContentRemoved {
			// Keyed by "ContentRemoved". A typo in either literal would put the getter and the
			// setter on different keys.
			get { return GetEventHandler("ContentRemoved"); }
			set { SetEventHandler("ContentRemoved", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsCharacterPropertiesChanged")]
		public string CharacterPropertiesChanged {
			// Keyed by "CharacterPropertiesChanged", which is registered just before
			// ParagraphPropertiesChanged.
			get { return GetEventHandler("CharacterPropertiesChanged"); }
			set { SetEventHandler("CharacterPropertiesChanged", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsParagraphPropertiesChanged")]
		public string ParagraphPropertiesChanged {
			// Keyed by "ParagraphPropertiesChanged". The setter hands the value on unchanged, an
			// empty string included.
			get { return GetEventHandler("ParagraphPropertiesChanged"); }
			set { SetEventHandler("ParagraphPropertiesChanged", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsPopupMenuShowing")]
		public string PopupMenuShowing {
			// Keyed by "PopupMenuShowing", which AddEventNames registers earlier, right after
			// PointerUp.
			get { return GetEventHandler("PopupMenuShowing"); }
			set { SetEventHandler("PopupMenuShowing", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsHyperlinkClick")]
		public string HyperlinkClick {
			// Keyed by "HyperlinkClick", which is registered directly after PopupMenuShowing.
			get { return GetEventHandler("HyperlinkClick"); }
			set { SetEventHandler("HyperlinkClick", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsSelectionChanged")]
		public string SelectionChanged {
			// Keyed by "SelectionChanged", the third-last name in the list.
			get { return GetEventHandler("SelectionChanged"); }
			set { SetEventHandler("SelectionChanged", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsGotFocus")]
		public string GotFocus {
			// Keyed by "GotFocus", which is registered second to last.
			get { return GetEventHandler("GotFocus"); }
			set { SetEventHandler("GotFocus", value); }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Localizable(false)]
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditClientSideEventsLostFocus")]
		public string LostFocus {
			// Keyed by "LostFocus", the final name that AddEventNames adds.
			get { return GetEventHandler("LostFocus"); }
			set { SetEventHandler("LostFocus", value); }
		}
		/// <summary>
		/// Adds nineteen names to the list passed in, one for each property above.
		/// </summary>
		protected override void AddEventNames(List<string> names) {
			// The base names go in first, so this class's names follow them. Skipping this call
			// would leave out whatever names the base class adds.
			base.AddEventNames(names);
			names.Add("CustomCommandExecuted");
			names.Add("BeginSynchronization");
			names.Add("EndSynchronization");
			names.Add("DocumentLoaded");
			names.Add("DocumentChanged");
			names.Add("ActiveSubDocumentChanged");
			names.Add("PointerDown");
			names.Add("PointerUp");
			names.Add("PopupMenuShowing");
			names.Add("HyperlinkClick");
			names.Add("KeyDown");
			names.Add("KeyUp");
			names.Add("ContentInserted");
			names.Add("ContentRemoved");
			names.Add("CharacterPropertiesChanged");
			names.Add("ParagraphPropertiesChanged");
			names.Add("SelectionChanged");
			names.Add("GotFocus");
			names.Add("LostFocus");
		}
	}
}
