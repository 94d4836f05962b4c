/*
 * Tests the integer-handle API that Lua uses through Manager.ObjectManager. The build function
 * creates and parents objects, sets and reads transforms, renames and finds objects, and adds
 * components, with 0 standing for "no object". It deletes one handle and expects its use to raise
 * an "unknown handle" error. After a frame has destroyed the object, after checks that a child
 * handle reports "stale", that a missing resource is a Lua error, and that the other handles still
 * work.
 */
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests.Scene
{
    /// <summary>Lua 经 Manager.ObjectManager 的整数句柄操作物体</summary>
    public class ObjectManagerTests
    {
        [Fact]
        public void LuaDrivesObjectsThroughHandlesAndAStaleHandleIsALuaError()
        {
            LuaState lua = Game.Tests.Lua.LuaJobTests.NewLua();
            GameObject prefab = new GameObject("f_2");
            new GameObject("model").transform.SetParent(prefab.transform);
            ResourceManager.AddSourceInLocal("prefabs/fish", prefab);
            // Calls take a parent handle followed by a child handle, or 0 for the parent itself.
            // Results come back as multiple Lua returns, with nil passed in the out slots. Worked
            // numbers: root at (1,2,3) plus fish at local (10,0,0) gives (11,2,3). The quaternion
            // (0, √0.5, 0, √0.5) is 90° about y, so forward is (1,0,0). Find and FindChild return
            // 0 when nothing matches. rawequal shows that a handle always maps back to the same
            // Lua object.
            lua.DoString(@"
                local OM = Manager.ObjectManager
                local function near(a, b) return math.abs(a - b) < 1e-4 end
                function build(colliderType)
                    local root = OM.NewGameObject('root')
                    local fish = OM.Instantiate('prefabs/fish', 'f_2')
                    OM.SetParent(root, fish)
                    OM.SetPosition(root, 0, 1, 2, 3)
                    OM.SetLocalPosition(root, fish, 10, 0, 0)
                    local x, y, z = OM.GetPosition(root, fish, nil, nil, nil)
                    assert(x == 11 and y == 2 and z == 3, x .. ',' .. y .. ',' .. z)
                    assert(OM.GetLocalPositionX(root, fish, nil) == 10)
                    OM.SetRotation(root, fish, 0, math.sqrt(0.5), 0, math.sqrt(0.5))
                    local qx, qy, qz, qw = OM.GetRotation(root, fish, nil, nil, nil, nil)
                    assert(near(qy, math.sqrt(0.5)) and near(qw, math.sqrt(0.5)))
                    assert(near(OM.GetEulerAnglesY(root, fish, nil), 90))
                    local fx, fy, fz = OM.GetForward(root, fish, nil, nil, nil)
                    assert(near(fx, 1) and near(fz, 0), fx .. ',' .. fz)
                    OM.SetLocalScale(root, fish, 2, 3, 4)
                    local sx, sy, sz = OM.GetLocalScale(root, fish, nil, nil, nil)
                    assert(sx == 2 and sy == 3 and sz == 4)
                    OM.SetName(fish, 'shark')
                    assert(OM.GetName(fish) == 'shark' and OM.Find('shark') ~= 0 and OM.Find('none') == 0)
                    local model = OM.FindChild(root, 'shark/model')
                    assert(model ~= 0 and OM.FindChild(root, 'shark/none') == 0)
                    assert(rawequal(OM.GetChild(fish, model), OM.Get(model)) and rawequal(OM.Get(root, fish), OM.Get(fish)))
                    local col = OM.AddComponent(model, colliderType)
                    assert(OM.GetComponent(model, 'BoxCollider') ~= 0 and OM.GetComponent(model, 'Renderer') == 0)
                    assert(OM.GetComponentInChildren(root, 'Collider') ~= 0)
                    OM.Delete(fish)
                    local ok, err = pcall(OM.GetName, fish)
                    assert(not ok and err:find('unknown handle ' .. fish), err)
                    handles = { root = root, model = model }
                end
                function after()
                    local root, model = handles.root, handles.model
                    local ok, err = pcall(OM.SetPosition, root, model, 0, 0, 0)
                    assert(not ok and err:find('handle ' .. model .. ' is stale'), err)
                    ok, err = pcall(OM.Instantiate, 'prefabs/fish', 'f_9')
                    assert(not ok and err:find('no resource prefabs/fish/f_9'), err)
                    assert(OM.GetName(root) == 'root')
                end");
            // The collider type is passed from C# as a Type, and the script checks the component
            // by name and finds it through the base type Collider in children.
            lua.GetFunction("build").Call(typeof(BoxCollider));
            // The deleted fish is still in the scene right after the call, because Unity destroys
            // objects only at the end of a frame; the frame that follows removes it.
            GameObject shark = GameObject.Find("shark");
            Assert.Equal("root", shark.transform.parent.name);
            Assert.NotNull(shark.transform.FindChild("model").GetComponent<BoxCollider>());
            Player.Frame(0.02f);
            Assert.True(shark == null);
            // The model died with its parent, so its handle must now be reported as stale, while
            // root's handle still works.
            lua.GetFunction("after").Call();
        }
    }
}
