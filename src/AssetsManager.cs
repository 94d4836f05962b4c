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
            m_spriteMap.Add(assetList[i].name, assetList[i].sprite);
        }
    }

    public string[] GetCText() {
        CSrcText = SrcText.Split('|');
        return CSrcText;
    }

    public string ValidateText(string t) {
        var sb = new StringBuilder(t);
        string[] array = GetCText();
        Debug.Log(array.Length);
        for (var i = 0; i < array.Length; i++) {
            if (array[i] != string.Empty && array[i] != " ") {
                sb.Replace(array[i], "*");
            }
        }
        return sb.ToString();
    }

    public bool ValidateTextBool(string t) {
        var sb = new StringBuilder(t);
        string[] array = GetCText();
        for (var i = 0; i < array.Length; i++) {
            if (array[i] != string.Empty && array[i] != " ") {
                sb.Replace(array[i], "*");
            }
        }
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
            m_instance = GameObject.Find("AssetsManager").GetComponent<AssetsManager>();
        }
        return m_instance;
    }
}
