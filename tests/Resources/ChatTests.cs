/*
 * Tests animated chat faces and the layout of chat lines. The face tests register frame sprites in
 * three ways: in an AssetsManager list, through a C# or Lua loader delegate, or from folder and
 * name. They then step the global Player clock and use Cycle to sample the sprite each face shows.
 * The chat tests give a ChatManager a grid of fixed width. They call Create and then SetPos on
 * each piece in order, and Layout reads back every grid child's text or sprite name together with
 * its anchored position.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Resources
{
    /// <summary>动画表情与聊天行</summary>
    public class ChatTests
    {
        /// <summary>
        /// The dictionary is keyed by name through the indexer, so if a name is repeated the last
        /// Sprite given for it replaces the earlier one.
        /// </summary>
        private static Dictionary<string, Sprite> Sprites(params string[] names)
        {
            Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
            foreach (string n in names)
            {
                sprites[n] = new Sprite { name = n };
            }
            return sprites;
        }

        private static AnimationFace NewFace()
        {
            // Each call builds a new GameObject, so faces never share a transform. The
            // RectTransform is added before the AnimationFace.
            GameObject go = new GameObject("face #203");
            go.AddComponent<RectTransform>();
            return go.AddComponent<AnimationFace>();
        }

        /// <summary>每 3 帧（dt 0.25，帧间隔 0.5）之后显示的图片名</summary>
        private static string Cycle(AnimationFace face, int shows)
        {
            List<string> shown = new List<string>();
            // With shows = 3 this runs nine frames of 0.25 s and samples after the 3rd, 6th and
            // 9th, which is 0.75, 1.5 and 2.25 s of player time.
            for (int i = 0; i < shows * 3; i++)
            {
                // Player.Frame advances every live face, not only this one, so each face keeps its
                // own phase across calls to Cycle.
                Player.Frame(0.25f);
                if (i % 3 == 2)
                {
                    shown.Add(face.sprite.name);
                }
            }
            return string.Join(" ", shown);
        }

        [Fact]
        public void FacesLoadTheirFramesAndCycleEveryDuration()
        {
            // Reset first so that only this test's AssetsManager and faces take part in the frames
            // below.
            Player.Reset();
            GameObject am = new GameObject("AssetsManager");
            // The AssetsManager stays inactive while its assetList is filled and is activated only
            // after all five sprites have been added.
            am.SetActive(false);
            List<AssetsData> assets = am.AddComponent<AssetsManager>().assetList;
            foreach (Sprite s in Sprites("face1_2_01", "face1_2_02", "face3_203_01", "face3_203_02", "face3_203_03").Values)
            {
                assets.Add(new AssetsData { name = s.name, sprite = s });
            }
            am.SetActive(true);
            Dictionary<string, Sprite> own = Sprites("face2_5_01", "face2_5_02");
            List<string> asked = new List<string>();

            AnimationFace byFolder = NewFace();
            // Only face1_01 and face1_02 are registered for this face, so the expected sequence
            // alternates between those two and then wraps.
            byFolder.Init2("face", "face1_2_01", 0.5f);
            AnimationFace byLoader = NewFace();
            // The loader records every folder/name request. TryGetValue leaves s null for any name
            // not in own, so the request for face2_5_03 gets null, and the face still cycles over
            // its two frames only.
            byLoader.Init2((folder, name) =>
            {
                asked.Add(folder + "/" + name);
                Sprite s;
                own.TryGetValue(name, out s);
                return s;
            }, "own", "face2_5_01", 0.5f);
            AnimationFace byCode = NewFace();
            // With a null loader and "#203" in place of a frame name, the asserts below expect
            // FaceName face3_203_01 and a cycle through all three face3_203 frames registered
            // above.
            byCode.Init(null, "face", "#203", 0.5f);

            Assert.Equal("face1_2_01 face1_2_02 face1_2_01", Cycle(byFolder, 3));
            // By this point byLoader has already run through the nine frames of the previous
            // Cycle, so its samples start at 02 instead of 01.
            Assert.Equal("face2_5_02 face2_5_01 face2_5_02", Cycle(byLoader, 3));
            Assert.Equal(new[] { "own/face2_5_01", "own/face2_5_02", "own/face2_5_03" }, asked);
            Assert.Equal("face3_203_01", byCode.FaceName);
            Assert.Equal("face3_203_01 face3_203_02 face3_203_03", Cycle(byCode, 3));
            // byName is created after every earlier cycle has run, so it starts at its first frame
            // and reproduces byFolder's sequence from a frame name alone.
            AnimationFace byName = NewFace();
            byName.Init(null, "face", "face1_2_01", 0.5f);
            Assert.Equal("face1_2_01 face1_2_02 face1_2_01", Cycle(byName, 3));
        }

        [Fact]
        public void LuaLoadFunctionFeedsAFace()
        {
            LuaState lua = Lua.LuaJobTests.NewLua();
            Dictionary<string, Sprite> own = Sprites("face1_4_01", "face1_4_02");
            AnimationFace face = NewFace();
            // The Lua closure serves as the loader, and the assert checks that FaceName and
            // Duration can be read back from Lua right after Init2.
            lua.DoString(@"
                function init(face, s1, s2)
                    local frames = { face1_4_01 = s1, face1_4_02 = s2 }
                    face:Init2(function(folder, name) return frames[name] end, 'face', 'face1_4_01', 0.5)
                    assert(face.FaceName == 'face1_4_01' and face.Duration == 0.5)
                end");
            // The sprites go in as arguments, so the frames table in Lua holds the same Sprite
            // objects as own.
            lua.GetFunction("init").Call(face, own["face1_4_01"], own["face1_4_02"]);
            Assert.Equal("face1_4_01 face1_4_02 face1_4_01", Cycle(face, 3));
        }

        /// <summary>宽 width 的聊天格子上的 ChatManager</summary>
        private static ChatManager NewChat(float width)
        {
            GameObject grid = new GameObject("grid");
            RectTransform rect = grid.AddComponent<RectTransform>();
            // The x of sizeDelta is the line width that pieces wrap against. The height of 100 is
            // not checked by these tests.
            rect.sizeDelta = new Vector2(width, 100);
            ChatManager chat = new GameObject("chat").AddComponent<ChatManager>();
            chat.ChatGrid = rect;
            return chat;
        }

        private static string Layout(ChatManager chat)
        {
            List<string> pieces = new List<string>();
            for (int i = 0; i < chat.ChatGrid.childCount; i++)
            {
                RectTransform r = (RectTransform)chat.ChatGrid.GetChild(i);
                Text text = r.GetComponent<Text>();
                // Each child is expected to have either a Text or an Image with a sprite. Text
                // wins when both are present, and a child with neither would throw here.
                pieces.Add((text != null ? text.text : r.GetComponent<Image>().sprite.name) + "@" + r.anchoredPosition.x + "," + r.anchoredPosition.y);
            }
            return string.Join(" ", pieces);
        }

        [Fact]
        public void LuaBuildsAChatLineThatWrapsAndCallsBackOnClick()
        {
            LuaState lua = Lua.LuaJobTests.NewLua();
            foreach (Sprite s in Sprites("vip", "face1_3_01", "face1_3_02").Values)
            {
                // vip goes under atlas/chat and the face frames under face, which are the folders
                // the Lua pieces below ask for.
                ResourceManager.AddSourceInLocal(s.name == "vip" ? "atlas/chat" : "face", s);
            }
            ChatManager chat = NewChat(170);
            // The script first checks that a handle from ObjectManager yields a component whose
            // GetComponent rejects a non-string argument with an invalid-arguments Lua error. It
            // then creates every piece before positioning any, and expects the face to start row 1
            // at index 0 while the image is index 1 on row 0.
            lua.DoString(@"
                clicks = {}
                function build()
                    local chat = Manager.ObjectManager.Get(Manager.ObjectManager.Find('chat'))
                    local manager = chat:GetComponent('ChatManager')
                    assert(chat:GetComponent('ChatText') == nil and chat.gameObject:GetComponent('ChatManager') == manager)
                    local ok, err = pcall(chat.GetComponent, chat, 42)
                    assert(not ok and err:find('invalid arguments to method: UnityEngine.Component.GetComponent'), err)
                    local function onClick(what) return function() table.insert(clicks, what) end end
                    local pieces = {
                        ChatText.New(manager, 'hello', '#ff0000', 20, false, onClick('text')),
                        ChatImage.New(manager, 'atlas/chat', 'vip', { x = 40, y = 30 }, onClick('image')),
                        ChatFace.New(manager, 'face', 'face1_3_01', 0.5, { x = 40, y = 40 }, onClick('face')),
                    }
                    for _, p in ipairs(pieces) do p:Create() end
                    for _, p in ipairs(pieces) do p:SetPos() end
                    assert(pieces[3].cuRow == 1 and pieces[3].cuIndex == 0 and pieces[2].cuIndex == 1)
                end");
            lua.GetFunction("build").Call();
            // Three 0.25 s frames are run before the layout is read.
            Player.Frame(0.25f);
            Player.Frame(0.25f);
            Player.Frame(0.25f);

            // 文字 100 宽，图片接在后面；表情到 180 超出 170，换到下一行（上一行高 30）
            Assert.Equal("hello@0,0 vip@100,0 face1_3_01@0,-30", Layout(chat));
            Text hello = chat.ChatGrid.GetChild(0).GetComponent<Text>();
            Assert.Equal(new Color(1, 0, 0, 1), hello.color);
            Assert.Equal(20, hello.fontSize);
            // The face is clicked before the text, so the Lua clicks table must read "face text",
            // which shows that each callback fires and fires in click order.
            chat.ChatGrid.GetChild(2).GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData(null));
            chat.ChatGrid.GetChild(0).GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData(null));
            lua.DoString("assert(table.concat(clicks, ' ') == 'face text', table.concat(clicks, ' '))");
        }

        [Fact]
        public void TextThatDoesNotFitIsSplitOrMovedToTheNextRow()
        {
            Player.Reset();
            // With width 100 and 20 px per character at size 20 ("hello" is 100 wide above),
            // "abcde" fills row 0 exactly. "fgh" takes 60 px on row 1 and "xy" fits from 60 to
            // 100. "z" at size 30 cannot fit even one character after that, so it moves whole to
            // row 2 at y -40.
            ChatManager chat = NewChat(100);
            List<ChatElement> pieces = new List<ChatElement>
            {
                new ChatText(chat, "abcdefgh", ChatText.hexToColor("00ff0080"), 20, true, null),
                new ChatText(chat, "xy", "#0000ff", 20, false, null),
                new ChatText(chat, "z", "#0000ff", 30, false, null),
            };
            foreach (ChatElement p in pieces)
            {
                p.Create();
                p.SetPos();
            }

            // 行首放不下的文字拆开，余下的作为新的一段到下一行（同色、带下划线），后面的接着排；一个字也放不下的整段换行
            Assert.Equal("abcde@0,0 fgh@0,-20 xy@60,-20 z@0,-40", Layout(chat));
            Text rest = chat.ChatGrid.GetChild(1).GetComponent<Text>();
            // The piece split off onto the next row keeps the source color and underline; its
            // single child is expected to be that underline.
            Assert.Equal(new Color(0, 1, 0, 128 / 255f), rest.color);
            Assert.Equal(1, rest.transform.childCount);
            Assert.Equal(2, pieces[2].cuRow);
        }
    }
}
