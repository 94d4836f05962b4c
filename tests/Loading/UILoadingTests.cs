/*
 * Drives the loading screen twice, once from C# and once through a bound Lua state, and checks the
 * caption, the bar, the Redpaper and Reward children and the visibility after each call. Both
 * tests begin with Player.Reset so no screen is left from an earlier test. The C# test ends by
 * expecting CreateInstance to hand back the very same object after Hide and a new Show, instead of
 * building a second one.
 */
using LuaInterface;
using UnityDLL.GameLogic.BYComponent;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Loading
{
    /// <summary>加载界面：C# 一侧（如 GameApp 调用）和经 wrap 的 Lua 一侧</summary>
    public class UILoadingTests
    {
        [Fact]
        public void ShowMakesTheScreenWithCaptionAndPercentHideHidesIt()
        {
            Player.Reset();
            Assert.False(UILoading.IsAcitve());
            // Show is called before any instance is fetched; the caption expected is the given
            // prefix followed by the fraction as a whole percent, so 0.5 gives "载入中 50%".
            UILoading.Show(0.5f, "载入中 ");
            UILoading loading = UILoading.CreateInstance();
            Assert.True(UILoading.IsAcitve());
            Assert.Equal("载入中 50%", loading.GetComponentInChildren<Text>().text);
            Image bar = loading.GetComponentInChildren<Image>();
            Assert.Equal((0.5f, Image.Type.Filled, Image.FillMethod.Horizontal), (bar.fillAmount, bar.type, bar.fillMethod));

            // Show without a caption keeps the earlier prefix, so 0.99 is expected to read "载入中
            // 99%".
            UILoading.Show(0.99f);
            Assert.Equal("载入中 99%", loading.GetComponentInChildren<Text>().text);
            UILoading.Hide();
            Assert.False(UILoading.IsAcitve());
            Assert.False(loading.gameObject.activeSelf);
            // After Hide, a new Show brings the same hidden object back, and IsAcitve reports true
            // again.
            UILoading.Show(1, "载入中 ");
            Assert.True(UILoading.IsAcitve());
            Assert.Same(loading, UILoading.CreateInstance());
        }

        [Fact]
        public void LuaShowsSetsHidesAndOpensTheRedpaper()
        {
            Player.Reset();
            LuaState lua = new LuaState();
            LuaBinder.Bind(lua);
            // The script reaches UILoading through the bound wrap, calling the static members with
            // a dot and the instance members with a colon; Set then replaces the "更新中 " caption
            // given to Show.
            lua.DoString(@"
                UILoading = UnityDLL.GameLogic.BYComponent.UILoading
                UILoading.Show(1, '更新中 ')
                assert(UILoading.IsAcitve())
                ui = UILoading.CreateInstance()
                ui:Set(0.25, '载入中 ')
                ui:ShowRedpaper()
                ui:RefreshRedpaper()");
            // CreateInstance from C# is expected to return the object the Lua side built, so its
            // children can be checked directly.
            UILoading loading = UILoading.CreateInstance();
            Transform redpaper = loading.transform.Find("Redpaper");
            Transform reward = loading.transform.Find("Reward");
            Assert.Equal("载入中 25%", loading.GetComponentInChildren<Text>().text);
            Assert.True(redpaper.gameObject.activeSelf);
            Assert.True(reward.gameObject.activeSelf);

            lua.DoString(@"
                ui:HideReward()
                ui:HideRedpaper()
                UILoading.Hide()
                assert(not UILoading.IsAcitve())");
            Assert.False(redpaper.gameObject.activeSelf);
            Assert.False(reward.gameObject.activeSelf);
            Assert.False(loading.gameObject.activeSelf);
        }
    }
}
