using UnityEngine;

/// <summary>
/// Keeps a SpriteText within m_maxLineLength characters a line: newline wraps at spaces, cutend
/// cuts the end off behind "...". Also tints the text.
/// </summary>
public class RRTextController : MonoBehaviour
{
    public enum eWrapMode
    {
        newline,
        cutend
    }

    public eWrapMode m_wrapMode = eWrapMode.newline;
    public int m_maxLineLength = 24;

    public void SetColor(Color col)
    {
        GetComponent<SpriteText>().SetColor(col);
    }

    /// <summary>
    /// Runs after the screens have set their texts in the frame.
    /// </summary>
    void LateUpdate()
    {
        SpriteText label = GetComponent<SpriteText>();
        if (label == null || string.IsNullOrEmpty(label.Text))
        {
            return;
        }
        string text = m_wrapMode == eWrapMode.cutend ? CutEnd(label.Text) : Wrap(label.Text);
        if (text != label.Text)
        {
            label.Text = text;
        }
    }

    private string CutEnd(string text)
    {
        return text.Length <= m_maxLineLength ? text : text.Substring(0, m_maxLineLength - 3) + "...";
    }

    /// <summary>
    /// Breaks each line at its last space within the limit (a longer word stays whole).
    /// </summary>
    private string Wrap(string text)
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        foreach (string line in text.Split('\n'))
        {
            string rest = line;
            while (rest.Length > m_maxLineLength)
            {
                int cut = rest.LastIndexOf(' ', m_maxLineLength);
                if (cut <= 0) cut = rest.IndexOf(' ');
                if (cut <= 0) break;
                result.Append(rest.Substring(0, cut)).Append('\n');
                rest = rest.Substring(cut + 1);
            }
            result.Append(rest).Append('\n');
        }
        return result.ToString(0, result.Length - 1);
    }
}
