/*
 * Base mobile-associates module whose Initialize and openLink only call EmptyMethod. Subclasses
 * override them, and the protected isActive field backs their overridden IsActive, since this base
 * auto-property keeps its own value.
 */
using UnityEngine;

namespace DorbeBex
{
    public class RRMobileAssociates : DorbeBexBase
    {
		protected bool isActive = false;
	//---------------------------------------
	// PUBLIC METHODS
	//---------------------------------------
	
		public virtual bool IsActive
		{
		    get;
		    set;
		}
	
	//---------------------------------------
    // OVERRIDE METHODS
    //---------------------------------------
		
		protected virtual void Start()
		{
		}
		
        public virtual void Initialize(string appKey)
        {
			EmptyMethod();
        }

        public virtual void openLink(string searchTerm, string category)
        {
			EmptyMethod();
        }
    }
}
