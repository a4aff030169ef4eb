public enum PopupType
{
	InfoPopUp,		// Showing message
	InputPopup,		// Receiving message ( text box display )
	QueryPopUp,		// Asking question.
	/// <summary>
	/// NoPopUp is 3 and follows the three popup kinds.
	/// </summary>
	NoPopUp
}
