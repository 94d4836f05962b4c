/*
 * Keeps one loading screen that survives scene loads. It holds a text label, a horizontally filled
 * progress bar, and red packet and reward panels that start hidden. The static Show call builds
 * the screen on first use, so callers need no setup step. Hide and IsAcitve do nothing and report
 * false before the screen exists. The panel methods act on the instance that CreateInstance
 * returns.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace UnityDLL.GameLogic.BYComponent
{
    /// <summary>
    /// 全局的加载界面：说明文字、进度条，以及红包面板和奖励面板；跨场景保留
    /// </summary>
    public class UILoading : MonoBehaviour
    {
        private static UILoading m_instance;

        private Text m_text;
        private Image m_progress;
        private GameObject m_redpaper;
        private GameObject m_reward;
        private string m_caption = "";

        /// <summary>
        /// 创建加载界面（只创建一次，创建后先隐藏）
        /// </summary>
        public static UILoading CreateInstance()
        {
            // This test is also true after the root has been destroyed, since Unity treats a
            // destroyed object as null, and in that case a new screen is built.
            if (m_instance == null)
            {
                GameObject root = new GameObject("UILoading");
                // The children are parented to root, so they are kept across scene loads along
                // with it.
                DontDestroyOnLoad(root);
                m_instance = root.AddComponent<UILoading>();
                m_instance.m_text = NewChild(root, "Text").AddComponent<Text>();
                m_instance.m_progress = NewChild(root, "Progress").AddComponent<Image>();
                m_instance.m_progress.type = Image.Type.Filled;
                m_instance.m_progress.fillMethod = Image.FillMethod.Horizontal;
                m_instance.m_redpaper = NewChild(root, "Redpaper");
                m_instance.m_reward = NewChild(root, "Reward");
                m_instance.m_redpaper.SetActive(false);
                m_instance.m_reward.SetActive(false);
                root.SetActive(false);
            }
            return m_instance;
        }

        private static GameObject NewChild(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        /// <summary>
        /// 显示加载界面，设置进度（0~1）和说明文字；不给文字时沿用上一次的
        /// </summary>
        public static void Show(float progress, string text = null)
        {
            UILoading loading = CreateInstance();
            loading.gameObject.SetActive(true);
            // A null text reuses m_caption. For example, Show(0.5f, "Loading") followed by
            // Show(0.8f) shows "Loading80%".
            loading.Set(progress, text == null ? loading.m_caption : text);
        }

        public static void Hide()
        {
            if (m_instance != null)
            {
                m_instance.gameObject.SetActive(false);
            }
        }

        public static bool IsAcitve()
        {
            // Reports only the root's own active flag.
            return m_instance != null && m_instance.gameObject.activeSelf;
        }

        /// <summary>
        /// 进度条填到 progress，文字为 text 加百分比
        /// </summary>
        public void Set(float progress, string text)
        {
            m_caption = text;
            m_progress.fillAmount = progress;
            // Math.Round rounds halves to even, so 0.625 gives 62.5 and shows 62%, while 0.375
            // gives 37.5 and shows 38%. Progress isn't clamped, so 1.2 shows 120% while Unity caps
            // fillAmount at 1.
            m_text.text = text + (int)Math.Round(progress * 100) + "%";
        }

        /// <summary>
        /// 显示红包面板
        /// </summary>
        public void ShowRedpaper()
        {
            m_redpaper.SetActive(true);
        }

        public void HideRedpaper()
        {
            m_redpaper.SetActive(false);
        }

        /// <summary>
        /// 拆开红包：显示奖励面板
        /// </summary>
        public void RefreshRedpaper()
        {
            // This only opens the reward panel; the red packet panel stays as it is until
            // HideRedpaper is called.
            m_reward.SetActive(true);
        }

        public void HideReward()
        {
            m_reward.SetActive(false);
        }
    }
}
