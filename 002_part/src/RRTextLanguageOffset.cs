/// <summary>
/// On Awake, shifts this object by each offset whose same-index language matches the game language;
/// missing or unequal-length arrays log an error instead.
/// </summary>
public class RRTextLanguageOffset : UnityEngine.MonoBehaviour {
    public LanguageCode[] m_arLanguages;
    public UnityEngine.Vector3[] m_offsets;
    public RRTextLanguageOffset() {}
    public void Awake() {
        if (m_arLanguages == null || m_offsets == null || m_arLanguages.Length != m_offsets.Length) {
            UnityEngine.Debug.LogError((object)"Null or not equal lengths!");
            return;
        }
        for (int i = 0; i < m_arLanguages.Length; i++) {
            if (m_arLanguages[i] == GAME_SETTINGS.Language) {
                // Offsets add up, so a language listed twice moves the object twice.
                base.transform.position += m_offsets[i];
            }
        }
    }
}
