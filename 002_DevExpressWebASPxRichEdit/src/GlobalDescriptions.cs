/*
 * Supplies a DescriptionAttribute that looks up its text lazily in an embedded resource table,
 * using the constructor argument as the key. Also declares IHashtableProvider, which fills a
 * Hashtable the caller passes in.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Threading;

namespace DevExpress.Web.ASPxRichEdit {
	#region DevExpressWebASPxRichEditLocalizedDescriptionAttribute (for internal use)
	[AttributeUsage(AttributeTargets.All)]
	class DevExpressWebASPxRichEditLocalizedDescriptionAttribute : DescriptionAttribute {
		/// <summary>
		/// Shared by all instances and created once under a lock on the attribute type. The second
		/// null check inside the lock means concurrent first readers build only one
		/// ResourceManager.
		/// </summary>
		static ResourceManager rm;
		/// <summary>
		/// Set before the lookup, so each instance reads the resource at most once.
		/// </summary>
		bool loaded;
		public DevExpressWebASPxRichEditLocalizedDescriptionAttribute(string name)
			: base(name) {
		}
		public override string Description { 
			get { 
				if (!loaded) {
					loaded = true;
					if (rm == null) {
						bool lockTaken = false;
						object locker = typeof(DevExpressWebASPxRichEditLocalizedDescriptionAttribute);
						try {
							Monitor.Enter(locker, ref lockTaken);
							if (rm == null)
								rm = new ResourceManager("DevExpress.Web.ASPxRichEdit.Descriptions", typeof(DevExpressWebASPxRichEditLocalizedDescriptionAttribute).Assembly);
						} finally {
							if (lockTaken)
								Monitor.Exit(locker);
						}
					}
					// At this point base.Description still returns the key from the constructor,
					// and the string looked up with it replaces that key.
					DescriptionValue = rm.GetString(base.Description);
				}
				return base.Description; 
			} 
		}		   
	}
	#endregion
}
namespace DevExpress.Web.ASPxRichEdit.Export {
	using System.Collections;
	#region IHashtableProvider
	public interface IHashtableProvider {
		void FillHashtable(Hashtable result);
	}
	#endregion
}
