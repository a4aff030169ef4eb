using UnityEngine;

namespace DorbeBex
{
	/// <summary>
	/// Base of every plug-in module, a component on the DorbeBexs object. The virtuals are what a
	/// platform without its own version of the module answers.
	/// </summary>
	public class DorbeBexBase : MonoBehaviour
	{
		/// <summary>
		/// Body of the base virtuals: the call is only logged.
		/// </summary>
		protected void EmptyMethod()
		{
			Debug.Log(GetType().Name + ": not implemented on this platform.");
		}

		public virtual bool IsImplemented()
		{
			return false;
		}

		public virtual void Initialize()
		{
			EmptyMethod();
		}
	}
}
