/*
 * Exercises game components through Lua. Each test gets a fresh world and a bound Lua state from
 * NewLua, builds or hooks objects from a script, then drives pointer calls and Player.Frame steps
 * from C# and checks the results on both sides. Lua-side checks are asserts inside DoString, with
 * the joined log as the message, so a failure surfaces as a Lua error. Callbacks passed from Lua
 * record into globals such as log, seen or calls, so a later DoString can inspect them.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Lua
{
    /// <summary>Lua 一侧的各项工作：经 LuaBinder 绑定的 wrap，由 Lua 脚本驱动，逐帧运行</summary>
    public class LuaJobTests
    {
        /// <summary>空世界里的新 Lua 虚拟机，已绑定构建中的 wrap</summary>
        internal static LuaState NewLua()
        {
            Player.Reset();
            LuaState lua = new LuaState();
            LuaBinder.Bind(lua);
            return lua;
        }

        private static GameObject Child(GameObject parent, string name, float x = 0)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            // Position is set after parenting, so x is a world coordinate whatever the parent's
            // position.
            go.transform.position = new Vector3(x, 0, 0);
            return go;
        }

        [Fact]
        public void LuaReachesWrappedClassesWordFilterAndPointerCallbacks()
        {
            LuaState lua = NewLua();
            // Created before the script so that AssetsManager.Get has an instance to return; the
            // script expects two calls to give the same one.
            new GameObject("AssetsManager").AddComponent<AssetsManager>();
            EventBehavior eb = new GameObject("button").AddComponent<EventBehavior>();
            ShaderProperty sp = new GameObject("fx").AddComponent<ShaderProperty>();
            sp.material = new Material();
            // The script expects a filtered two-character word to become a single '*', a wrong
            // argument type to the bound constructor and methods to raise a catchable error, and
            // it defines hook so that C# can pass in the two components.
            lua.DoString(@"
                local am = AssetsManager.Get()
                assert(am == AssetsManager.Get() and tostring(am) == tostring(am) and tostring(am):find('AssetsManager'))
                assert(am:ValidateText('你是傻逼吧') == '你是*吧' and am:ValidateTextBool('去死') and not am:ValidateTextBool('你好'))
                assert(am:GetCText()[1] == '傻逼' and am:GetSprite('none') == nil)
                am.a = am.a
                local d = AssetsData.New()
                d.name = 'coin'
                assert(d.name == 'coin' and d.sprite == nil)
                local ok, err = pcall(AssetsData.New, 1)
                assert(not ok and err:find('invalid arguments to ctor method: AssetsData.New'), err)
                ok, err = pcall(am.ValidateText, am, {})
                assert(not ok and err:find('string expected, got table'), err)
                log = {}
                function hook(eb, sp)
                    eb:SetOnPointerDownEvent(function(e) log[#log + 1] = 'down'; ev = e end)
                    eb:SetOnPointerUpEvent(function(e, size) log[#log + 1] = 'up ' .. size.x end)
                    eb.onPointerDragEvent = function(size) log[#log + 1] = 'drag ' .. size.x end
                    eb:SetOnPointerDragEvent(eb.onPointerDragEvent)
                    sp:SetNum(3)
                    sp.TimeFlag = true
                end");
            // hook registers Lua closures on the C# EventBehavior; the drag handler is stored in a
            // field and then read back, so a Lua function has to survive that round trip.
            lua.GetFunction("hook").Call(eb, sp);
            // The pointer goes down at x 10 and moves to 40 before one frame, so the drag callback
            // sees 40 - 10 = 30, and the up call reports the same 30.
            Player.SetMousePosition(new Vector3(10, 0, 0));
            eb.OnPointerDown(new PointerEventData(null));
            Player.SetMousePosition(new Vector3(40, 0, 0));
            Player.Frame(0.02f);
            // OnPointerUp is called from Lua with the event data saved by the down callback, so
            // the same PointerEventData object crosses back from Lua.
            lua.DoString("function up(eb) eb:OnPointerUp(ev) end");
            lua.GetFunction("up").Call(eb);
            lua.DoString("assert(table.concat(log, ',') == 'down,drag 30.0,up 30.0', table.concat(log, ','))");
            // SetNum(3), called from Lua, is expected to end up as the material's float stored
            // under ShaderProperty.NumProperty.
            Assert.Equal(3f, sp.material.GetFloat(ShaderProperty.NumProperty));
            Assert.True(sp.TimeFlag);
        }

        [Fact]
        public void CarouselBuiltFromLuaTurnsCardsAndCallsLua()
        {
            LuaState lua = NewLua();
            // Builds root/frame/pos1..3/card1..3 and root/dragArea through ObjectManager handles,
            // each pos and its card taking the same value from xs (0, -300, 300), then initialises
            // DragPanel on the root and chains three callbacks.
            lua.DoString(@"
                local OM = Manager.ObjectManager
                local function child(parent, name, x)
                    local h = OM.NewGameObject(name)
                    OM.SetParent(parent, h)
                    OM.SetPosition(h, 0, x, 0, 0)
                    return h
                end
                local root = OM.NewGameObject('carousel')
                local frame = child(root, 'frame', 0)
                local xs = { 0, -300, 300 }
                for i = 1, 3 do child(child(frame, 'pos' .. i, xs[i]), 'card' .. i, xs[i]) end
                child(root, 'dragArea', 0)
                log = {}
                DragPanel.Init(OM.Get(root).gameObject)
                    :SetOnStartDrag(function() log[#log + 1] = 'start' end)
                    :SetOnEndDrag(function(name) log[#log + 1] = 'end ' .. name end)
                    :SetOnCenterClick(function(name) log[#log + 1] = 'click ' .. name end)");
            Transform root = GameObject.Find("carousel").transform;
            Transform[] cards = { root.FindChild("frame/pos1/card1"), root.FindChild("frame/pos2/card2"), root.FindChild("frame/pos3/card3") };
            EventBehavior area = root.FindChild("dragArea").GetComponent<EventBehavior>();
            PointerEventData data = new PointerEventData(null);

            // A 200-pixel drag to the right (from 100 to 300) over one 0.1 s frame is expected to
            // move card2 from -300 to -240.
            Player.SetMousePosition(new Vector3(100, 0, 0));
            area.OnPointerDown(data);
            Player.SetMousePosition(new Vector3(300, 0, 0));
            Player.Frame(0.1f);
            Assert.Equal(-240f, cards[1].position.x, 3);
            area.OnPointerUp(data);
            // Ten 0.1 s frames after the release are expected to settle card2 at the centre, with
            // card1 at 300 and card3 at -300, so cards 1 and 3 trade sides.
            for (int i = 0; i < 10; i++)
            {
                Player.Frame(0.1f);
            }
            Assert.Equal(0f, cards[1].position.x, 3);
            Assert.Equal(300f, cards[0].position.x, 3);
            Assert.Equal(-300f, cards[2].position.x, 3);

            // A press and release on the centred card, with a frame between them, adds a second
            // start and the click but no second end, giving start,start,end card2,click card2.
            EventBehavior centre = cards[1].GetComponent<EventBehavior>();
            centre.OnPointerDown(data);
            Player.Frame(0.1f);
            centre.OnPointerUp(data);
            lua.DoString("assert(table.concat(log, ',') == 'start,start,end card2,click card2', table.concat(log, ','))");
        }

        [Fact]
        public void SpinWheelAddedFromLuaStopsAtEndPosAndCallsLuaOnce()
        {
            LuaState lua = NewLua();
            // Speeds, factors, limits and the end position are given as Lua tables with x, y, z
            // fields, which the binding must accept as vectors. The pcall expects typeof to reject
            // a number, and Play takes a Lua callback that records the state and the z angle
            // modulo 360.
            lua.DoString(@"
                local OM = Manager.ObjectManager
                local h = OM.NewGameObject('wheel')
                OM.AddComponent(h, typeof(HuoyueAnimation))
                local ok, err = pcall(typeof, 42)
                assert(not ok and err:find('class table expected, got number'), err)
                local wheel = OM.Get(h):GetComponent(typeof(HuoyueAnimation))
                calls = 0
                wheel.StartSpeed = { x = 0, y = 0, z = 360 }
                wheel.StartFactor = { x = 1, y = 1, z = 1.1 }
                wheel.StartTime = 0.5
                wheel.Limit = { x = 720, y = 180 }
                wheel.EndFactor = { x = 1, y = 1, z = 0.95 }
                wheel.EndTime = 0.5
                wheel.EndPos = { x = 0, y = 0, z = 90 }
                wheel:Play(function()
                    calls = calls + 1
                    state, angle = tostring(wheel.cuProgress), wheel.CuRotation.z % 360
                end)");
            // 2000 frames of 0.02 s give 40 s of game time; the callback must then have run
            // exactly once, leaving the wheel in Stop with the angle between 80 and 90, just short
            // of or at EndPos z 90.
            for (int i = 0; i < 2000; i++)
            {
                Player.Frame(0.02f);
            }
            lua.DoString("assert(calls == 1 and state == 'Stop' and angle >= 80 and angle <= 90, calls .. ' ' .. tostring(state) .. ' ' .. tostring(angle))");
            Assert.Equal(HuoyueAnimation.PlayProgress.Stop, GameObject.Find("wheel").GetComponent<HuoyueAnimation>().cuProgress);
        }

        [Fact]
        public void RecyclingListFilledFromLuaCreatesItemsAndCallsSetter()
        {
            LuaState lua = NewLua();
            GameObject list = new GameObject("list");
            // The viewport is 400 by 300 and its content 400 by 700.
            list.AddComponent<RectTransform>().sizeDelta = new Vector2(400, 300);
            ScrollG scroll = list.AddComponent<ScrollG>();
            scroll.content = Child(list, "content").AddComponent<RectTransform>();
            scroll.content.sizeDelta = new Vector2(400, 700);
            // The row template stays outside the list; Creater returns it for every index, and the
            // setter is expected to receive clones of it, named "row(Clone)".
            GameObject row = new GameObject("row");
            row.AddComponent<RectTransform>();
            lua.DoString(@"
                seen = {}
                function fill(scroll, row)
                    scroll.ShowSize = 3
                    scroll.MaxSize = 7
                    scroll.Creater = function(n) return row end
                    scroll:Init(function(go, index, data) seen[#seen + 1] = index .. '=' .. data.name .. ' ' .. tostring(go) end)
                    for i = 1, 5 do scroll:AddLuaItemData(100 + i, { name = 'item' .. i }) end
                    scroll:UpdateAllData()
                end");
            lua.GetFunction("fill").Call(scroll, row);
            Player.Frame(0.02f);
            // Five data entries were added, but only ShowSize = 3 items are expected, indexed from
            // 0 and each paired with the table given to AddLuaItemData in order.
            lua.DoString("local s = table.concat(seen, ',') assert(s:find('^0=item1 row%(Clone%).*,1=item2 .*,2=item3 ') and #seen == 3, s)");
            Assert.Equal(3, scroll.content.childCount);

            // 清空后换 7 条、显示 5 条（项高 700/7，可见高 300）；往下滚到 index 3 时刷新最后一条
            lua.DoString(@"
                seen = {}
                function scrollDown(scroll)
                    scroll:Clear()
                    scroll.ShowSize = 5
                    for i = 1, 7 do scroll:AddLuaItemData(200 + i, { name = 'new' .. i }) end
                    scroll:ReSetContentPos()
                    scroll:SetIndex(3)
                    scroll:UpdateIndex(3, 7)
                    local s = table.concat(seen, ',')
                    assert(s:find('^6=new7 .*,0=new1 .*,4=new5 ') and #seen == 6, s)
                end");
            // After Clear and seven new entries with ShowSize 5, the script's own assert expects
            // six setter calls, the first for index 6 and the rest starting again at 0, and the
            // content is expected to end with six children.
            lua.GetFunction("scrollDown").Call(scroll);
            Player.Frame(0.02f);
            Assert.Equal(6, scroll.content.childCount);
            // Refilling with one entry must leave exactly one child after a frame, so the six
            // earlier rows may not linger under content.
            lua.DoString("function refill(scroll) seen = {} scroll:Clear() scroll:AddLuaItemData(1, { name = 'last' }) scroll:UpdateAllData() end");
            lua.GetFunction("refill").Call(scroll);
            Player.Frame(0.02f);
            lua.DoString("assert(table.concat(seen, ','):find('^0=last ') and #seen == 1, table.concat(seen, ','))");
            Assert.Equal(1, scroll.content.childCount);
        }
    }
}
