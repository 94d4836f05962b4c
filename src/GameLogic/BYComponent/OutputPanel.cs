/*
 * Shows debug text on screen. Output lazily creates one persistent panel and stores the text under
 * its type, replacing any earlier text. OnGUI draws one box per stored type, in enum order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic.BYComponent
{
    /// <summary>
    /// 屏幕上的调试输出：每种 OutputType 一行（最近一次给的文字），在 OnGUI 里画出；第一次 Output 时创建
    /// </summary>
    public class OutputPanel : MonoBehaviour
    {
        public enum OutputType
        {
            消息数量,
            当前消息数量
        }

        private static OutputPanel instance;
        private SortedDictionary<OutputType, string> lines = new SortedDictionary<OutputType, string>();

        public static void Output(string text, OutputType type)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("OutputPanel");
                // Kept across scene loads, so later Output calls keep writing to the same panel.
                Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<OutputPanel>();
            }
            instance.lines[type] = text;
        }

        private void OnGUI()
        {
            foreach (KeyValuePair<OutputType, string> line in lines)
            {
                GUILayout.Box(line.Value);
            }
        }
    }
}
