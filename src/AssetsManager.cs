/*
 * Builds a name-to-sprite lookup from the inspector list at startup and masks matches of the
 * pipe-separated entries of a stored text with asterisks. A shared instance is found by scene
 * object name and then cached.
 */
using System.Text;
using UnityEngine;
using UnityEngine.Serialization;
using System.Collections.Generic;

public partial class AssetsManager : MonoBehaviour {
    private string[] CSrcText;
    private static AssetsManager m_instance;
    private string SrcText;
    [FormerlySerializedAs("a")]
    public List<AssetsData> assetList;
    private Dictionary<string, Sprite> m_spriteMap = new Dictionary<string, Sprite>();

    private void Awake() {
        for (int i = 0; i < assetList.Count; i++) {
            // Names in the list must be unique, since adding a repeated key throws.
            m_spriteMap.Add(assetList[i].name, assetList[i].sprite);
        }
    }

    public string[] GetCText() {
        CSrcText = SrcText.Split('|');
        return CSrcText;
    }

    public string ValidateText(string t) {
        var sb = new StringBuilder(t);
        string[] words = GetCText();
        Debug.Log(words.Length);
        for (var i = 0; i < words.Length; i++) {
            // Empty entries must be skipped because replacing an empty string throws; splitting
            // "ab||cd" yields one.
            if (words[i] != string.Empty && words[i] != " ") {
                // Entries apply in order, so with "ab|cd" the text "abcd ab" becomes "** *".
                sb.Replace(words[i], "*");
            }
        }
        return sb.ToString();
    }

    public bool ValidateTextBool(string t) {
        var sb = new StringBuilder(t);
        string[] words = GetCText();
        for (var i = 0; i < words.Length; i++) {
            if (words[i] != string.Empty && words[i] != " ") {
                sb.Replace(words[i], "*");
            }
        }
        // Reports true when at least one entry occurred in the text.
        return !sb.ToString().Equals(t);
    }

    public Sprite GetSprite(string name) {
        if (m_spriteMap.ContainsKey(name)) {
            return m_spriteMap[name];
        } else
            return null;
    }

    public static AssetsManager Get() {
        if (m_instance == null) {
            // Needs a scene object named AssetsManager; later calls reuse the cached reference.
            m_instance = GameObject.Find("AssetsManager").GetComponent<AssetsManager>();
        }
        return m_instance;
    }
}
