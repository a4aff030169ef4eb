/*
 * Shows only the child objects whose configured state string matches the parent toggle button's
 * current state name, and deactivates the rest. It refreshes on Start, on enable and whenever the
 * button reports a value change; the change callback is registered in OnEnable and removed in
 * OnDisable.
 */
using System;

using UnityEngine;

public class UIToggleButtonStateHandler : MonoBehaviour
{
    [Serializable]
    public class UIToggleButtonStateParams
    {
        public string ControlState
        {
            get
            {
                return this.m_controlState;
            }
        }

        public GameObject GameObject
        {
            get
            {
                return this.m_gameObject;
            }
        }

        [SerializeField]
        private GameObject m_gameObject;
        [SerializeField]
        private string m_controlState = string.Empty;
    }

    [SerializeField]
    private UIStateToggleBtn m_parentButton;
    [SerializeField]
    private UIToggleButtonStateHandler.UIToggleButtonStateParams[] m_buttonStates;

    private void Start()
    {
        this.UpdateStates();
    }

    private void OnEnable()
    {
        if (this.m_parentButton != null)
        {
            this.m_parentButton.SetValueChangedDelegate(new EZValueChangedDelegate(this.OnButtonStateChanged));
        }
        this.UpdateStates();
    }

    private void OnDisable()
    {
        if (this.m_parentButton != null)
        {
            this.m_parentButton.RemoveValueChangedDelegate(new EZValueChangedDelegate(this.OnButtonStateChanged));
        }
    }

    private void UpdateStates()
    {
        // If either the list or the button is unassigned, nothing is changed.
        if (this.m_buttonStates != null && this.m_parentButton != null)
        {
            foreach (UIToggleButtonStateHandler.UIToggleButtonStateParams buttonState in this.m_buttonStates)
            {
                // For example, with entries "On" and "Off" and StateName "On", the first object is
                // activated and the second deactivated; entries sharing a state are all shown
                // together.
                buttonState.GameObject.SetActive(buttonState.ControlState == this.m_parentButton.StateName);
            }
        }
    }

    private void OnButtonStateChanged(IUIObject obj)
    {
        this.UpdateStates();
    }
}
