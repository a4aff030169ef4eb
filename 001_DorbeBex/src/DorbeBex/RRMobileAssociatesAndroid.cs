/*
 * Android mobile-associates module that forwards initialization and keyword link searches to
 * RRMobileAssociatesAmazon.
 */
using UnityEngine;

namespace DorbeBex
{
    public class RRMobileAssociatesAndroid : RRMobileAssociates
    {
	//---------------------------------------
	// MONOBEHAVIOUR METHODS
	//---------------------------------------
	
        protected override void Start()
        {
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
        }
		
	//---------------------------------------
	// OVERRIDE METHODS
	//---------------------------------------
		
        public override bool IsImplemented()
        {
            return true;
        }
		
		public override bool IsActive
		{
			// Reads true only when the stored flag is set and the network is reachable, so setting
			// IsActive to true while offline still reads false.
			get { return isActive && Application.internetReachability != NetworkReachability.NotReachable;	}
			set { isActive = value;	}
		}
		
        public override void Initialize(string appKey)
        {
            RRMobileAssociatesAmazon.init(appKey);
        }

        public override void openLink(string searchTerm, string category)
        {
			// searchTerm and category go to the Amazon keyword search in the same order.
			RRMobileAssociatesAmazon.directLinkSearchUsingKeywords(searchTerm, category);
        }        
    }    
}
