/*
 * Polls the screen size in each LateUpdate and raises RRCore's onScreenResize when width or height
 * differs from the stored values. It also raises that event when the application resumes from
 * pause.
 */
using UnityEngine;

public class RRCoreMono : MonoBehaviour {
	
	private int m_oldScreenWidth		= 1;
	private int m_oldScreenHeight		= 1;
	private bool m_wasXamlOverride 	= false;
	
	private float m_oldTimeScale		= 0.0f;
	private bool m_oldPauseState		= false;

	
	private bool m_didFirstInit			= false;
	
#region Unmulti Event -------------------------------------
		
	private void LateUpdate() {
		

#region Did First Time Init ---------------------
		// The first LateUpdate only records the current size, so no resize fires on that frame.
		if(!m_didFirstInit) {
			m_oldScreenWidth		= Screen.width;
			m_oldScreenHeight	= Screen.height;
			
			m_didFirstInit	= true;
			RRCore.Instance.FirstUpdateInit();
		}
#endregion
		
#region Check Screen Resize ----------------------------
		// The stored width changes only when a handler exists, so an unseen change fires later
		// once one subscribes; width and height changing together fire twice.
		if(Screen.width != m_oldScreenWidth) {
			if(RRCore.Instance.onScreenResize!=null) {
				RRCore.Instance.onScreenResize();
				m_oldScreenWidth = Screen.width;
			}
		}
		if(Screen.height != m_oldScreenHeight) {
			if(RRCore.Instance.onScreenResize!=null) {
				RRCore.Instance.onScreenResize();
				m_oldScreenHeight = Screen.height;
			}
		}
#endregion


		
		
	}
#endregion
	

	private void OnApplicationPause( bool pauseStatus ) {
		if(!pauseStatus) {
			if(RRCore.Instance!=null && RRCore.Instance.onScreenResize!=null) {
				RRCore.Instance.onScreenResize();
			}
		}
	}
}
