// Stand-in for the vendor web library's custom web resources: texts a control's client asks for by name (such as
// its localization script), made on request by handlers that providers register. The handlers are found the way
// the library's resource handler would: each non-abstract class of a loaded assembly that implements
// ICustomWebResourceHandlerProvider is created once and asked to register its handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Utils;

namespace DevExpress.Web.Internal {
	public interface ICustomWebResourceHandlerProvider {
		void RegisterCustomWebResourceHandlers(Dictionary<string, Function<string, string>> handlers);
	}
	public static class CustomWebResourceHandlers {
		static Dictionary<string, Function<string, string>> handlers;
		/// <summary>The names of the registered resources.</summary>
		public static ICollection<string> Names { get { return GetHandlers().Keys; } }
		/// <summary>The resource of that name made for the parameter; null when no handler has the name.</summary>
		public static string GetResource(string name, string parameter) {
			Function<string, string> handler;
			return GetHandlers().TryGetValue(name, out handler) ? handler(parameter) : null;
		}
		static Dictionary<string, Function<string, string>> GetHandlers() {
			lock(typeof(CustomWebResourceHandlers)) {
				if(handlers == null) {
					handlers = new Dictionary<string, Function<string, string>>();
					foreach(Type type in AppDomain.CurrentDomain.GetAssemblies().Where(ReferencesThisLibrary).SelectMany(GetTypes)) {
						if(typeof(ICustomWebResourceHandlerProvider).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
							((ICustomWebResourceHandlerProvider)Activator.CreateInstance(type, true)).RegisterCustomWebResourceHandlers(handlers);
					}
				}
				return handlers;
			}
		}
		static bool ReferencesThisLibrary(Assembly assembly) {
			string name = typeof(ICustomWebResourceHandlerProvider).Assembly.GetName().Name;
			return !assembly.IsDynamic && assembly.GetReferencedAssemblies().Any(a => a.Name == name);
		}
		static IEnumerable<Type> GetTypes(Assembly assembly) {
			try {
				return assembly.GetTypes();
			} catch(ReflectionTypeLoadException e) {
				return e.Types.Where(t => t != null);
			}
		}
	}
}
namespace DevExpress.Web.Internal.Resources { class NamespaceMarker { } }
