// Stand-in for the vendor's office web document handler types: the answer to an editor's callback request, and
// the registry of work session kinds the editors' assemblies register through an assembly attribute.
using System;
using System.Collections.Generic;
using System.Text;

namespace DevExpress.Web.Office.Internal {
	/// <summary>The text of a callback's answer, with its content type and encoding.</summary>
	public class DocumentHandlerResponse {
		public string ContentType { get; set; }
		public Encoding ContentEncoding { get; set; }
		public string ResponseResult { get; set; }
	}
	/// <summary>Creates work sessions of the kinds registered.</summary>
	public static class WorkSessionFactory {
		static readonly Dictionary<Type, Func<object>> creators = new Dictionary<Type, Func<object>>();
		public static void Register(Type workSessionType, Func<object> creator) {
			creators[workSessionType] = creator;
		}
		public static object Create(Type workSessionType) {
			Func<object> creator;
			if(!creators.TryGetValue(workSessionType, out creator))
				throw new InvalidOperationException("No work session factory is registered for " + workSessionType.FullName + ".");
			return creator();
		}
	}
	/// <summary>An assembly's work session registration; Register runs the registrations the assembly carries.</summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public abstract class WorkSessionRegistrationAttributeBase : Attribute {
		protected abstract void RegisterWorkSessionFactory();
		public static void Register(System.Reflection.Assembly assembly) {
			foreach(WorkSessionRegistrationAttributeBase attribute in assembly.GetCustomAttributes(typeof(WorkSessionRegistrationAttributeBase), false))
				attribute.RegisterWorkSessionFactory();
		}
	}
}
