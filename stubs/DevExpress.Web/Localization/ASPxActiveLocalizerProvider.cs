// Stand-in for the vendor web library's localizer provider for web controls: each UI culture of the requests
// gets its own localizer, made once by the activator the control's localizer class passes in.
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Web.Localization {
	public class ASPxActiveLocalizerProvider<T> : ActiveLocalizerProvider<T> where T : struct {
		public delegate XtraLocalizer<TId> InstanceActivator<TId>() where TId : struct;
		readonly InstanceActivator<T> activator;
		readonly Dictionary<string, XtraLocalizer<T>> localizers = new Dictionary<string, XtraLocalizer<T>>();
		public ASPxActiveLocalizerProvider(InstanceActivator<T> activator) : base(null) {
			this.activator = activator;
		}
		protected override XtraLocalizer<T> GetDefaultLocalizer() {
			string culture = CultureInfo.CurrentUICulture.Name;
			lock(localizers) {
				XtraLocalizer<T> localizer;
				if(!localizers.TryGetValue(culture, out localizer)) {
					localizer = activator();
					localizers.Add(culture, localizer);
				}
				return localizer;
			}
		}
	}
}
