// Stand-in for the vendor's shared BaseOptions: the base of option objects, copied from another with Assign
// (the base itself holds no values).
namespace DevExpress.Utils.Controls {
	public class BaseOptions {
		public virtual void Assign(BaseOptions options) {
		}
	}
}
