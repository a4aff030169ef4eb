using UnityEngine;

/// <summary>
/// Keeps a 3D object shown inside a menu (the locker room's skater) sized with the menu: the
/// screen sends OnUIResize with its layout's scale, and the object takes its own first scale times
/// DefaultScale times the layout's width scale.
/// </summary>
public class CameraToCameraTransform : MonoBehaviour
{
    public float DefaultScale = 1f;

    private Vector3 m_baseScale;

    void Awake()
    {
        m_baseScale = transform.localScale;
    }

    void OnUIResize(object[] args)
    {
        Vector3 uiScale = (Vector3)args[0];
        transform.localScale = m_baseScale * (DefaultScale * uiScale.x);
    }
}
